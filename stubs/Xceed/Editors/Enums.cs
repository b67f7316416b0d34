// Stand-in (stubs/Xceed): the Xceed.Editors enums the editors and their users (020 grid, 031/032 clients) use. Members are the names the callers use.
namespace Xceed.Editors
{
  [System.Flags]
  public enum EnhancedBorderStyle
  {
    None = 0,
    Etched = 2,
    FixedSingle = 4,
    Flat = 8,
    FlatThin = 16,
    LeftTopDark = 32,
    RightBottomLight = 64,
    SingleFlat = 128,
    Solid = 256,
    ThemedThin = 512,
    ThinFlat = 1024
  }
}

namespace Xceed.Editors
{
  public enum ButtonImageType
  {
    None,
    ArrowDown,
    ComboBox,
    ComboDownLight,
    ComboDropDown,
    ComboDropDownArrow,
    DownArrow,
    DropDownArrow,
    DropDownButton,
    Dropdown,
    DropdownTriangle,
    FlatArrowDown,
    FlatDown,
    GoDown,
    ScrollDown
  }
}

namespace Xceed.Editors
{
  public enum ButtonBackgroundImageType
  {
    None,
    Arrow,
    ButtonImage,
    Combo,
    ComboMenu,
    Flat,
    Frameless,
    OfficeStyle,
    OfficeXP,
    SystemButton,
    ThemeSpecific,
    Themed,
    ThemedSColor1,
    TrueMask,
    Vista,
    WindowsUp,
    WindowsXP
  }
}

namespace Xceed.Editors
{
  public enum AutoSizeMode
  {
    None,
    GrowOnly,
    GrowAndShrink
  }
}
