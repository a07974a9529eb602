/*
 * Lists the icons the UI can name, each field carrying its glyph string in an IconAttribute so
 * that IconAttribute.GetIconUnicode can map a value to the character to draw. The lookup goes by
 * member name, so renaming a member keeps its glyph, while removing its attribute makes the lookup
 * return an empty string.
 */
using Bralebex.UI.Attributes;

namespace Bralebex.UI.Enums;

/// <summary>
/// Members take implicit numbers from declaration order, starting at zero; inserting or reordering
/// members changes the numeric value of every later one, which matters wherever these values are
/// stored or compared as integers.
/// </summary>
public enum FontAwesomeIcon
{
	/// <summary>
	/// The attribute allows one use per field, so each member holds exactly one glyph string; a
	/// second [Icon] on the same field is a compile error.
	/// </summary>
	[Icon("\uE667")]
	ArrowDownFromBracket,

	[Icon("\uF08B")]
	ArrowRightFromBracket,

	[Icon("\uF090")]
	ArrowRightToBracket,

	[Icon("\uF021")]
	ArrowsRotate,

	[Icon("\uE66A")]
	ArrowUpToBracket,

	[Icon("\uE2E1")]
	ArrowTurnDownLeft,

	[Icon("\uF04A")]
	Backward,

	[Icon("\uF049")]
	BackwardFast,

	[Icon("\uF048")]
	BackwardStep,

	[Icon("\uF05E")]
	Ban,

	[Icon("\uF02A")]
	Barcode,

	[Icon("\uF0F3")]
	Bell,

	[Icon("\uF466")]
	Box,

	[Icon("\uF467")]
	BoxCheck,

	[Icon("\uE0C4")]
	BoxCircleCheck,

	[Icon("\uF468")]
	BoxesStacked,

	[Icon("\uF49E")]
	BoxOpen,

	[Icon("\uF133")]
	Calendar,

	[Icon("\uF0D7")]
	CaretDown,

	[Icon("\uF0D9")]
	CaretLeft,

	[Icon("\uF0DA")]
	CaretRight,

	[Icon("\uF0D8")]
	CaretUp,

	[Icon("\uF217")]
	CartPlus,

	[Icon("\uF07A")]
	CartShopping,

	[Icon("\uE0E3")]
	ChartColumn,

	[Icon("\uF00C")]
	Check,

	[Icon("\uF322")]
	ChevronsDown,

	[Icon("\uF078")]
	ChevronDown,

	[Icon("\uF323")]
	ChevronsLeft,

	[Icon("\uF053")]
	ChevronLeft,

	[Icon("\uF054")]
	ChevronRight,

	[Icon("\uF324")]
	ChevronsRight,

	[Icon("\uF325")]
	ChevronsUp,

	[Icon("\uF077")]
	ChevronUp,

	[Icon("\uF058")]
	CircleCheck,

	[Icon("\uF06A")]
	CircleExclamation,

	[Icon("\uF05A")]
	CircleInfo,

	[Icon("\uF059")]
	CircleQuestion,

	[Icon("\uF28B")]
	CirclePause,

	[Icon("\uF144")]
	CirclePlay,

	[Icon("\uF28D")]
	CircleStop,

	[Icon("\uF057")]
	CircleXmark,

	[Icon("\uF46C")]
	ClipBoardCheck,

	[Icon("\uF1DA")]
	ClockRotateLeft,

	[Icon("\uF24D")]
	Clone,

	[Icon("\uF0C5")]
	Copy,

	[Icon("\uE5F8")]
	ConveyorBeltArm,

	[Icon("\uE4E6")]
	CubesStacked,

	[Icon("\uF55A")]
	DeleteLeft,

	[Icon("\uE5E3")]
	DisplayChartUp,

	[Icon("\uF472")]
	Dolly,

	[Icon("\uF354")]
	Down,

	[Icon("\uF7FB")]
	Egg,

	[Icon("\uF12D")]
	Eraser,

	[Icon("\uF06E")]
	Eye,

	[Icon("\uF070")]
	EyeSlash,

	[Icon("!")]
	Exclamation,
	
	[Icon("\uF15B")]
	File,

	[Icon("\uE493")]
	FileCircleInfo,

	[Icon("\uE494")]
	FileCirclePlus,

	[Icon("\uF31C")]
	FileEdit,

	[Icon("\uF319")]
	FilePlus,

	[Icon("\uF65B")]
	FileSpreadSheet,

	[Icon("\uF11E")]
	FlagCheckered,

	[Icon("\uF0C7")]
	FloppyDisk,

	[Icon("\uE18B")]
	FolderMagnifyingGlass,

	[Icon("\uF07C")]
	FolderOpen,

	[Icon("\uE17B")]
	FilterCircleXmark,

	[Icon("\uF04E")]
	Forward,

	[Icon("\uF050")]
	ForwardFast,

	[Icon("\uF051")]
	ForwardStep,

	[Icon("\uF866")]
	FontCase,

	[Icon("\uF625")]
	GaugeHigh,

	[Icon("\uF013")]
	Gear,

	[Icon("\uF085")]
	Gears,

	[Icon("\uE5EB")]
	GearComplexCode,

	[Icon("\uE5E9")]
	GearComplex,

	[Icon("\uE5E8")]
	GearCode,

	[Icon("\uF256")]
	Hand,

	[Icon("\uF2B5")]
	Handshake,

	[Icon("\uF275")]
	Industry,

	[Icon("\uF129")]
	Info,

	[Icon("\uF5FD")]
	LayerGroup,

	[Icon("\uF5FE")]
	LayerMinus,

	[Icon("\uF5FF")]
	LayerPlus,

	[Icon("\uF03A")]
	List,

	[Icon("\uF0CA")]
	ListUl,

	[Icon("\uF023")]
	Lock,

	[Icon("\uF30D")]
	LockKeyhole,

	[Icon("\uF002")]
	MagnifyingGlass,

	[Icon("\uF00E")]
	MagnifyingGlassPlus,

	[Icon("\uF2DB")]
	Microchip,

	[Icon("\uE49A")]
	MemoCircleInfo,

	[Icon("\uF04C")]
	Pause,

	[Icon("\uF482")]
	Pallet,

	[Icon("\uF483")]
	PalletBoxes,

	[Icon("\uF0C6")]
	Paperclip,

	[Icon("\uF044")]
	PenToSquare,

	[Icon("\uF04B")]
	Play,

	[Icon("\uE22F")]
	PlayPause,

	[Icon("+")]
	Plus,

	[Icon("\uf02f")]
	Print,

	[Icon("\uF362")]
	RightLeft,

	[Icon("\uF2F1")]
	Rotate,

	[Icon("\uF4D7")]
	Route,

	[Icon("\uF0C8")]
	Square,

	[Icon("\uF45C")]
	SquareFull,

	[Icon("\uF30F")]
	SquareInfo,

	[Icon("\uF04D")]
	Stop,

	[Icon("\uE60A")]
	SwapArrows,

	[Icon("\uF00B")]
	TableList,

	[Icon("\uF02C")]
	Tags,

	[Icon("\uF1F8")]
    Trash,

    [Icon("\uE2B4")]
	TrashXmark,

	[Icon("\uF071")]
	TriangleExclamation,

	[Icon("\uE58B")]
	TruckArrowRight,

	[Icon("\uF48B")]
	TruckFast,

	[Icon("\uF4DE")]
	TruckRampBox,

	[Icon("\uF007")]
	User,

	[Icon("\uF0C0")]
	Users,

	[Icon("\uF09C")]
	Unlock,

	[Icon("\uF13E")]
	UnlockKeyhole,

	[Icon("\uF357")]
	Up,

	[Icon("\uE04B")]
	UserRobot,

	[Icon("\uF00D")]
	Xmark,

	[Icon("\uE59B")]
	XmarkLarge,

	[Icon("\uE2CA")]
	WandMagicSparkles,

	[Icon("\uF494")]
	Warehouse,

	[Icon("\uF495")]
	WarehouseFull,

	/// <summary>
	/// Last member, with no trailing comma; adding a member after it needs a comma here and an
	/// [Icon] attribute on the new field to get a non-empty glyph.
	/// </summary>
	[Icon("\uF2D1")]
	WindowMinimize
}
