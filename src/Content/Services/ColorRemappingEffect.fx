// Swaps one colour of each sprite for another. The rendering service sets both colours per sprite;
// while they are equal (black for text), the sprite is drawn as it is.
float3 ColorToReplace;
float3 ColorToSubstitute;

sampler TextureSampler : register(s0);

float4 PixelShaderFunction(float4 color : COLOR0, float2 texCoord : TEXCOORD0) : COLOR0
{
    float4 texel = tex2D(TextureSampler, texCoord);
    // Half of one 8-bit step, so only the colour itself matches.
    if (all(abs(texel.rgb - ColorToReplace) < 0.002))
        texel.rgb = ColorToSubstitute;
    return texel * color;
}

technique ColorRemapping
{
    pass Pass1
    {
        PixelShader = compile ps_2_0 PixelShaderFunction();
    }
}
