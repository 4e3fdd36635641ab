using LuaInterface;

/// <summary>
/// Registers every wrap into a LuaState, each class table inside the module of its C# namespace
/// (global ones in the global table), as the scripts name them: CameraZone,
/// UnityEngine.UI.GuideEventFilter, DG.Tweening.Core.ABSSequentiable ...
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        CameraZoneWrap.Register(L);
        ColliderAgentWrap.Register(L);
        ColliderAgent2DWrap.Register(L);
        Draw2DUILineWrap.Register(L);
        FoldableMenuWrap.Register(L);
        GrayGroupWrap.Register(L);
        IniEnumDataWrap.Register(L);
        SkinnedMeshCombineWrap.Register(L);
        SpriteGIFWrap.Register(L);
        TouchHandWrap.Register(L);
        TouchModeWrap.Register(L);
        TypeTextWriterWrap.Register(L);
        UICaptureWrap.Register(L);
        UnionAdMgrWrap.Register(L);
        UnionAdMgr_IOSWrap.Register(L);
        L.BeginModule("FrameWorkUI");
        FrameWorkUI_EnhancedScrollerWrap.Register(L);
        FrameWorkUI_OnLongButtonWrap.Register(L);
        L.EndModule();
        L.BeginModule("EmojiText");
        EmojiText_EmojiTextWrap.Register(L);
        L.EndModule();
        L.BeginModule("UnityEngine");
        L.BeginModule("UI");
        GuideEventFilterWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("DG");
        L.BeginModule("Tweening");
        L.BeginModule("Core");
        DG_Tweening_Core_ABSSequentiableWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
