// Stand-in (stubs/Xceed): the SmartUI enums (Xceed.SmartUI, Xceed.SmartUI.UIStyle, Xceed.SmartUI.Controls.*) the SmartUI controls use. Members are the names the callers use.
namespace Xceed.SmartUI.UIStyle
{
  public enum UIStyle
  {
    Standard,
    Classic,
    Classic60,
    Classic70,
    Default,
    FlatControl,
    InLook,
    InLookSolid,
    MSDotNet,
    MSOffice2007,
    Native,
    NetExplorer,
    NetSimple,
    Normal,
    Office2000,
    Office2003,
    Office2003Blue,
    Office2003Look,
    Office2003Silver,
    Office2007,
    Office2007Black,
    Office2007Blend,
    Office2007Blue,
    Office2007R2Blend,
    Office2010,
    Office2013,
    Office2007Silver,
    IDE,
    OfficeWinXP,
    OfficeXP,
    OfficeXP2003,
    OfficeXPLook,
    Theme,
    Theme7,
    TransparentWindows,
    TwoTone,
    VS2003,
    VS2005,
    VisualStudio2003,
    VisualStudio2003Altern,
    WinXP,
    WindowsClassic,
    WindowsSeven,
    WindowsVista,
    WindowsXP
  }
}

namespace Xceed.SmartUI.UIStyle
{
  public enum ThemePart
  {
    Base,
    BlueMenuBorder,
    ComboBox,
    ComboDropDownButtonDisabled,
    ComboDropDownButtonHot,
    ComboDropDownButtonNormal,
    ComboDropDownButtonPressed,
    ComboDropDownButton_HotEnabled,
    ComboDropDownButton_PressedEnabled,
    ComboDropDownItemDisabledBackground,
    ComboDropDownItemNormalBackground,
    GripperInnerBackground,
    GroupBackgroundSpecialWindowsXP,
    GroupBackgroundWindowsXP,
    GroupGlyphCollapseWindowsXP,
    GroupGlyphCollapseWindowsXPHot,
    GroupGlyphExpandWindowsXP,
    GroupGlyphExpandWindowsXPHot,
    GroupSpecialGlyphCollapseWindowsXP,
    GroupSpecialGlyphCollapseWindowsXPHot,
    GroupSpecialGlyphExpandWindowsXP,
    GroupSpecialGlyphExpandWindowsXPHot,
    GroupSpecialWindowsXP,
    GroupTopSelected,
    GroupWindowsXP,
    MenuItemDropdownGlyphRaised,
    MenuItemDropdownGlyphRaisedPressed,
    MenuItemDropdownGlyphRaisedSelected,
    MenuItemNormal,
    MenuItemPressed,
    MenuItemSelected,
    MenuTopSelected,
    Office2007_WindowControlBoxesSmallClose,
    Office2007_WindowControlBoxesSmallCloseDisabled,
    Office2007_WindowControlBoxesSmallCloseDown,
    Office2007_WindowControlBoxesSmallCloseHot,
    Office2007_WindowControlBoxesSmallMinimize,
    Office2007_WindowControlBoxesSmallMinimizeDisabled,
    Office2007_WindowControlBoxesSmallMinimizeDown,
    Office2007_WindowControlBoxesSmallMinimizeHot,
    Office2007_WindowControlBoxesSmallRestore,
    Office2007_WindowControlBoxesSmallRestoreDisabled,
    Office2007_WindowControlBoxesSmallRestoreDown,
    Office2007_WindowControlBoxesSmallRestoreHot,
    RibbonGroupFooter,
    RootBackgroundLeftWindowsXP,
    ScrollMenuDownArrow,
    SecondaryTabBorder,
    SecondaryTabMouseOverBorder,
    SecondaryTabSelectedBorder,
    ToolBarButtonNormal,
    ToolBarButtonPressedDropDown,
    ToolBarButtonSunkenDropDown,
    ToolbarBackground,
    ToolbarItemSeparatorH,
    ToolbarItemSeparatorV,
    TransparentWindows_WindowControlBoxesSmallDown,
    TransparentWindows_WindowControlBoxesSmallHot
  }
}

namespace Xceed.SmartUI.UIStyle
{
  public enum ThemeColor
  {
    Standard,
    Border,
    ButtonCheckedHotBorder,
    ButtonShadow,
    ControlBorderNormalColor,
    ControlLightLight,
    DarkShadow,
    Darker,
    FrameColor,
    GlyphForeColor,
    GroupSpecialText,
    GroupSpecialTextHover,
    ItemBorder,
    ItemCheckArea,
    ItemCheckAreaPressed,
    ItemCheckAreaSelected,
    ItemDisabledBorder,
    ItemInactiveForeColor,
    Light,
    LightShadow,
    MenuButtonChecked,
    MenuDisableImage,
    MenuDropDown,
    MenuDropDownBack,
    MenuDropDownFrame,
    MenuDropDownSel,
    MenuFrame,
    MenuHighlightedText,
    MenuItemHighlightedText,
    MenuOutline,
    MenuSel,
    MenuSelectedColor,
    MenuSelectedSunkenColor,
    MenuSelectedSunkenColor2,
    MenuSunkenColor,
    MenuText,
    PopupBack,
    SelectedShortcutBackground,
    Shadow,
    SmartControl_DigitText,
    SmartMenuSeparatorColor,
    SpecialGlyphForeColor,
    SpecialItemForeColor,
    Task,
    TaskHover,
    WindowControlButtonListBackHot,
    WindowControlButtonListBackSelected,
    WindowControlButtonListBorderHot,
    WindowControlButtonListBorderSelected,
    WindowControlButtonListForeGroundHot,
    WindowControlButtonListForeGroundSelected
  }
}

namespace Xceed.SmartUI
{
  [System.Flags]
  public enum SmartItemState
  {
    CanBeSelected = 1,
    TabStop = 2,
    Visible = 4
  }
}

namespace Xceed.SmartUI
{
  public enum ClickSource
  {
    Code,
    Keyboard,
    Mouse,
    ShortKey
  }
}

namespace Xceed.SmartUI
{
  public enum ScrollBarVisibility
  {
    Auto,
    HiddenAsNeeded,
    Visible
  }
}

namespace Xceed.SmartUI
{
  public enum ScrollBarStyle
  {
    Normal
  }
}

namespace Xceed.SmartUI
{
  public enum MnemonicUsage
  {
    None,
    Disabled
  }
}

namespace Xceed.SmartUI
{
  public enum SmartItemSection
  {
    None,
    Content,
    DownArrow,
    Image,
    Item,
    Text
  }
}

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
  public enum TextPosition
  {
    Bottom,
    Right
  }
}
