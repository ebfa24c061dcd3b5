using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// What a video host calls on RuleMainForm: the language, the frames, the rule in and out.
    /// Pointers travel as 32-bit integers.
    /// </summary>
    [ComVisible(true)]
    [Guid("5B0C6C1E-7A43-4D8E-9F2B-3C1D4E6A8B70")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISetRuleInterface
    {
        int Init(int nLanguage);
        int RenderYUV(int pData, uint ulLengh, uint ulWidth, uint ulHeight);
        int SetRule(int pInRule, int lNew);
        int IsModified();
        int GetRule(int pInRule);
    }
}
