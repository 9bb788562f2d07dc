/*
 * Option enums for image effects: antialiasing algorithm, HDR bloom switch, bloom blend, lens
 * flare style and tweak mode; several pin explicit integer values.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA,
    }

    public enum HDRBloomMode
    {
        Auto,
        On,
        Off,
    }

    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1,
    }

    public enum LensflareStyle34
    {
        Ghosting = 0,
        Anamorphic = 1,
        Combined = 2
    }

    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1
    }
}
