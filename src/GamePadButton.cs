/*
 * Names the ten gamepad buttons the game tells apart.
 */
namespace Legend2007XNA
{
    public enum GamePadButton
    {
        A,
        B,
        X,
        Y,
        LeftShoulder,
        LeftStick,
        RightShoulder,
        RightStick,
        Back,
        Start,
    }
}
