/*
 * Turns a ReplayInput value into the text label shown for that key, button or direction. One
 * static switch picks how each label is made. Named keys read the supplied ResourceManager by a
 * fixed name. Letters, digits and F1 to F15 are literals. The rest use strings that
 * StringTable.Get returns for fixed integer ids, either directly or as resource names. Gamepad and
 * joystick labels are concatenated from shared pieces, so editing one resource or id changes every
 * label that uses it.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ReplayInput = ReplayPlayer.ReplayInput;

/// <summary>
/// Declares no fields; the lookup is static, keeps nothing between calls and needs no instance.
/// </summary>
public sealed class KeyMessageResolver
{
	/// <summary>
	/// Resource lookups use GetString, which reads the current UI culture. A null resources
	/// argument throws NullReferenceException in every case except letters, digits and F1 to F24,
	/// which never touch it. Every other case ends in at least one GetString call. GetString
	/// returns null for an absent name, so the label can be null or shorter than expected.
	/// </summary>
	public static string GetKeyLabel(ReplayInput key, System.Resources.ResourceManager resources)
	{
		// Every case, including the default, assigns this, so a null result always comes from a
		// lookup and never from this starting value.
		string strKey = null;

		// C# matches the exact value, so case order has no effect on the result. Cases are grouped
		// by how the label is built, not by enum order.
		switch (key)
		{
			// First block of named keys: each reads one resource whose name is fixed in the code,
			// ENG_BL1 to ENG_BL14 in sequence. A missing name yields null for that key alone.
			case ReplayInput.Enter           : { strKey = resources.GetString("ENG_BL1"); } break;
			// Down, Left and Right here (ENG_BL2 to ENG_BL4), with Up at ENG_BL31, are the arrow
			// keys. The same resource names are repeated verbatim in every gamepad and joystick
			// direction case below, so renaming one must be done in all those places.
			case ReplayInput.Down            : { strKey = resources.GetString("ENG_BL2"); } break;
			case ReplayInput.Left            : { strKey = resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Right           : { strKey = resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Space           : { strKey = resources.GetString("ENG_BL5"); } break;
			// The left and right variants of Windows, Control and Alt each get their own resource
			// between ENG_BL6 and ENG_BL12, so the two sides can carry different text.
			case ReplayInput.LeftWindows     : { strKey = resources.GetString("ENG_BL6"); } break;
			case ReplayInput.RightControl    : { strKey = resources.GetString("ENG_BL7"); } break;
			case ReplayInput.LeftControl     : { strKey = resources.GetString("ENG_BL8"); } break;
			// Oem keys are split. OemOpenBrackets, OemBackslash, OemComma, OemSemicolon and
			// OemTilde use ENG_BL names. OemPlus, OemMinus, OemPeriod, OemQuestion, OemPipe,
			// OemCloseBrackets, OemQuotes, Oem8 and OemClear go through StringTable ids. Find a
			// key's own case before changing its text.
			case ReplayInput.OemOpenBrackets : { strKey = resources.GetString("ENG_BL9"); } break;
			case ReplayInput.RightAlt        : { strKey = resources.GetString("ENG_BL10"); } break;
			case ReplayInput.RightWindows    : { strKey = resources.GetString("ENG_BL11"); } break;
			case ReplayInput.LeftAlt         : { strKey = resources.GetString("ENG_BL12"); } break;
			case ReplayInput.OemBackslash    : { strKey = resources.GetString("ENG_BL13"); } break;
			// ENG_BL14 ends the first run of names; numbering resumes at ENG_BL31 with Up, and no
			// case uses ENG_BL15 to ENG_BL30.
			case ReplayInput.Escape          : { strKey = resources.GetString("ENG_BL14"); } break;

			// Letters map to their own upper-case character as a literal, so they are the same in
			// every culture and need no resources.
			case ReplayInput.A               : { strKey = "A"; } break;
			case ReplayInput.B               : { strKey = "B"; } break;
			case ReplayInput.C               : { strKey = "C"; } break;
			case ReplayInput.D               : { strKey = "D"; } break;
			case ReplayInput.E               : { strKey = "E"; } break;
			case ReplayInput.F               : { strKey = "F"; } break;
			case ReplayInput.G               : { strKey = "G"; } break;
			case ReplayInput.H               : { strKey = "H"; } break;
			case ReplayInput.I               : { strKey = "I"; } break;
			case ReplayInput.J               : { strKey = "J"; } break;
			case ReplayInput.K               : { strKey = "K"; } break;
			case ReplayInput.L               : { strKey = "L"; } break;
			case ReplayInput.M               : { strKey = "M"; } break;
			case ReplayInput.N               : { strKey = "N"; } break;
			case ReplayInput.O               : { strKey = "O"; } break;
			case ReplayInput.P               : { strKey = "P"; } break;
			case ReplayInput.Q               : { strKey = "Q"; } break;
			case ReplayInput.R               : { strKey = "R"; } break;
			case ReplayInput.S               : { strKey = "S"; } break;
			case ReplayInput.T               : { strKey = "T"; } break;
			case ReplayInput.U               : { strKey = "U"; } break;
			case ReplayInput.V               : { strKey = "V"; } break;
			case ReplayInput.W               : { strKey = "W"; } break;
			case ReplayInput.X               : { strKey = "X"; } break;
			case ReplayInput.Y               : { strKey = "Y"; } break;
			case ReplayInput.Z               : { strKey = "Z"; } break;

			// The top-row digit keys D0 to D9 give just the digit character with nothing added.
			// The keypad digits further down are built differently.
			case ReplayInput.D0              : { strKey = "0"; } break;
			case ReplayInput.D1              : { strKey = "1"; } break;
			case ReplayInput.D2              : { strKey = "2"; } break;
			case ReplayInput.D3              : { strKey = "3"; } break;
			case ReplayInput.D4              : { strKey = "4"; } break;
			case ReplayInput.D5              : { strKey = "5"; } break;
			case ReplayInput.D6              : { strKey = "6"; } break;
			case ReplayInput.D7              : { strKey = "7"; } break;
			case ReplayInput.D8              : { strKey = "8"; } break;
			case ReplayInput.D9              : { strKey = "9"; } break;

			// F1 to F15 are literals matching the member names.
			case ReplayInput.F1              : { strKey = "F1"; } break;
			case ReplayInput.F2              : { strKey = "F2"; } break;
			case ReplayInput.F3              : { strKey = "F3"; } break;
			case ReplayInput.F4              : { strKey = "F4"; } break;
			case ReplayInput.F5              : { strKey = "F5"; } break;
			case ReplayInput.F6              : { strKey = "F6"; } break;
			case ReplayInput.F7              : { strKey = "F7"; } break;
			case ReplayInput.F8              : { strKey = "F8"; } break;
			case ReplayInput.F9              : { strKey = "F9"; } break;
			case ReplayInput.F10             : { strKey = "F10"; } break;
			case ReplayInput.F11             : { strKey = "F11"; } break;
			case ReplayInput.F12             : { strKey = "F12"; } break;
			case ReplayInput.F13             : { strKey = "F13"; } break;
			case ReplayInput.F14             : { strKey = "F14"; } break;
			case ReplayInput.F15             : { strKey = "F15"; } break;
			// F16 to F24 take their text from StringTable.Get, each with its own id. The result is
			// used as is rather than as a resource name, so these labels also bypass the
			// ResourceManager.
			case ReplayInput.F16             : { strKey = StringTable.Get(-1538277679); } break;
			case ReplayInput.F17             : { strKey = StringTable.Get(-1538277721); } break;
			case ReplayInput.F18             : { strKey = StringTable.Get(-1538277699); } break;
			case ReplayInput.F19             : { strKey = StringTable.Get(-1538277709); } break;
			case ReplayInput.F20             : { strKey = StringTable.Get(-1538277751); } break;
			case ReplayInput.F21             : { strKey = StringTable.Get(-1538277729); } break;
			case ReplayInput.F22             : { strKey = StringTable.Get(-1538277739); } break;
			case ReplayInput.F23             : { strKey = StringTable.Get(-1538277525); } break;
			case ReplayInput.F24             : { strKey = StringTable.Get(-1538277535); } break;

			// Each keypad digit joins two strings: a per-key piece from StringTable.Get and a
			// resource whose name also comes from StringTable.Get. All ten cases pass the same id,
			// -1538279312, for that resource name, so they share one suffix resource. If that
			// resource is absent, GetString returns null, C# concatenation treats it as empty, and
			// only the first piece is left.
			case ReplayInput.NumPad0         : { strKey = StringTable.Get(-1538277513) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad1         : { strKey = StringTable.Get(-1538277556) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad2         : { strKey = StringTable.Get(-1538277563) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad3         : { strKey = StringTable.Get(-1538277542) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad4         : { strKey = StringTable.Get(-1538277549) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad5         : { strKey = StringTable.Get(-1538277592) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad6         : { strKey = StringTable.Get(-1538277599) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad7         : { strKey = StringTable.Get(-1538277578) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad8         : { strKey = StringTable.Get(-1538277617) + resources.GetString(StringTable.Get(-1538279312)); } break;
			case ReplayInput.NumPad9         : { strKey = StringTable.Get(-1538277628) + resources.GetString(StringTable.Get(-1538279312)); } break;

			// Second block of named keys: ENG_BL31 to ENG_BL46, then a few higher names. Up's
			// ENG_BL31 also supplies the word for every gamepad and joystick Up label below.
			case ReplayInput.Up              : { strKey = resources.GetString("ENG_BL31"); } break;
			// Back, Tab, Delete, End, PageDown, Home, Insert and PageUp take consecutive names
			// ENG_BL32 to ENG_BL40, with OemComma at ENG_BL34 in between.
			case ReplayInput.Back            : { strKey = resources.GetString("ENG_BL32"); } break;
			case ReplayInput.Tab             : { strKey = resources.GetString("ENG_BL33"); } break;
			case ReplayInput.OemComma        : { strKey = resources.GetString("ENG_BL34"); } break;
			case ReplayInput.Delete          : { strKey = resources.GetString("ENG_BL35"); } break;
			case ReplayInput.End             : { strKey = resources.GetString("ENG_BL36"); } break;
			case ReplayInput.PageDown        : { strKey = resources.GetString("ENG_BL37"); } break;
			case ReplayInput.Home            : { strKey = resources.GetString("ENG_BL38"); } break;
			case ReplayInput.Insert          : { strKey = resources.GetString("ENG_BL39"); } break;
			case ReplayInput.PageUp          : { strKey = resources.GetString("ENG_BL40"); } break;
			// Shift, CapsLock, NumLock, Pause and Apps continue the run at ENG_BL41 to ENG_BL46.
			case ReplayInput.LeftShift       : { strKey = resources.GetString("ENG_BL41"); } break;
			case ReplayInput.RightShift      : { strKey = resources.GetString("ENG_BL42"); } break;
			case ReplayInput.CapsLock        : { strKey = resources.GetString("ENG_BL43"); } break;
			case ReplayInput.NumLock         : { strKey = resources.GetString("ENG_BL44"); } break;
			case ReplayInput.Pause           : { strKey = resources.GetString("ENG_BL45"); } break;
			case ReplayInput.Apps            : { strKey = resources.GetString("ENG_BL46"); } break;
			// Numbering jumps after ENG_BL46: Scroll uses ENG_BL52 and OemSemicolon ENG_BL55, and
			// no case uses the names in between.
			case ReplayInput.Scroll          : { strKey = resources.GetString("ENG_BL52"); } break;
			case ReplayInput.OemSemicolon    : { strKey = resources.GetString("ENG_BL55"); } break;
			case ReplayInput.OemTilde        : { strKey = resources.GetString("ENG_BL66"); } break;
			// The keypad operator keys use ENG_BL67 to ENG_BL71, consecutive after OemTilde's
			// ENG_BL66. The keypad digits instead go through StringTable.
			case ReplayInput.Subtract        : { strKey = resources.GetString("ENG_BL67"); } break;
			case ReplayInput.Add             : { strKey = resources.GetString("ENG_BL68"); } break;
			case ReplayInput.Decimal         : { strKey = resources.GetString("ENG_BL69"); } break;
			case ReplayInput.Divide          : { strKey = resources.GetString("ENG_BL70"); } break;
			case ReplayInput.Multiply        : { strKey = resources.GetString("ENG_BL71"); } break;

			// Third block: a two-step lookup in which StringTable.Get turns the id into a resource
			// name and GetString resolves that name under the current culture. Every case in this
			// block passes a different id. A name that the resource set lacks makes the label
			// null.
			case ReplayInput.Execute            : { strKey = resources.GetString(StringTable.Get(-1538283840)); } break;
			case ReplayInput.Help               : { strKey = resources.GetString(StringTable.Get(-1538283897)); } break;
			// Print and PrintScreen are separate members with separate ids, and so they can have
			// separate labels.
			case ReplayInput.Print              : { strKey = resources.GetString(StringTable.Get(-1538279106)); } break;
			case ReplayInput.PrintScreen        : { strKey = resources.GetString(StringTable.Get(-1538279118)); } break;
			case ReplayInput.Select             : { strKey = resources.GetString(StringTable.Get(-1538278992)); } break;
			case ReplayInput.Separator          : { strKey = resources.GetString(StringTable.Get(-1538279021)); } break;
			case ReplayInput.Sleep              : { strKey = resources.GetString(StringTable.Get(-1538278813)); } break;
			// Ids are not ordered by key: consecutive cases jump between ranges, so a key's id has
			// to be read from its own case.
			case ReplayInput.BrowserBack        : { strKey = resources.GetString(StringTable.Get(-1538284287)); } break;
			case ReplayInput.BrowserForward     : { strKey = resources.GetString(StringTable.Get(-1538284042)); } break;
			case ReplayInput.BrowserRefresh     : { strKey = resources.GetString(StringTable.Get(-1538284079)); } break;
			case ReplayInput.BrowserStop        : { strKey = resources.GetString(StringTable.Get(-1538284154)); } break;
			case ReplayInput.BrowserSearch      : { strKey = resources.GetString(StringTable.Get(-1538284102)); } break;
			case ReplayInput.BrowserFavorites   : { strKey = resources.GetString(StringTable.Get(-1538284049)); } break;
			case ReplayInput.BrowserHome        : { strKey = resources.GetString(StringTable.Get(-1538284093)); } break;
			// VolumeMute, VolumeDown and VolumeUp each resolve to a separate resource, so a
			// culture can label each one without affecting the media keys below.
			case ReplayInput.VolumeMute         : { strKey = resources.GetString(StringTable.Get(-1538278858)); } break;
			case ReplayInput.VolumeDown         : { strKey = resources.GetString(StringTable.Get(-1538278871)); } break;
			case ReplayInput.VolumeUp           : { strKey = resources.GetString(StringTable.Get(-1538278905)); } break;
			case ReplayInput.MediaNextTrack     : { strKey = resources.GetString(StringTable.Get(-1538283534)); } break;
			case ReplayInput.MediaPreviousTrack : { strKey = resources.GetString(StringTable.Get(-1538283608)); } break;
			case ReplayInput.MediaStop          : { strKey = resources.GetString(StringTable.Get(-1538283599)); } break;
			case ReplayInput.MediaPlayPause     : { strKey = resources.GetString(StringTable.Get(-1538283553)); } break;
			case ReplayInput.LaunchMail         : { strKey = resources.GetString(StringTable.Get(-1538283696)); } break;
			case ReplayInput.SelectMedia        : { strKey = resources.GetString(StringTable.Get(-1538279035)); } break;
			case ReplayInput.LaunchApplication1 : { strKey = resources.GetString(StringTable.Get(-1538283678)); } break;
			case ReplayInput.LaunchApplication2 : { strKey = resources.GetString(StringTable.Get(-1538283701)); } break;
			// OemPlus, OemMinus, OemPeriod and OemQuestion are printable keys, but they are
			// labelled through resources rather than with literals like the letters and digits.
			case ReplayInput.OemPlus            : { strKey = resources.GetString(StringTable.Get(-1538279249)); } break;
			case ReplayInput.OemMinus           : { strKey = resources.GetString(StringTable.Get(-1538279408)); } break;
			case ReplayInput.OemPeriod          : { strKey = resources.GetString(StringTable.Get(-1538279219)); } break;
			case ReplayInput.OemQuestion        : { strKey = resources.GetString(StringTable.Get(-1538279263)); } break;
			// ChatPadGreen and ChatPadOrange are handled like keyboard keys here, with one
			// resource each and no device or number piece.
			case ReplayInput.ChatPadGreen       : { strKey = resources.GetString(StringTable.Get(-1538283912)); } break;
			case ReplayInput.ChatPadOrange      : { strKey = resources.GetString(StringTable.Get(-1538283961)); } break;
			case ReplayInput.OemPipe            : { strKey = resources.GetString(StringTable.Get(-1538279203)); } break;
			case ReplayInput.OemCloseBrackets   : { strKey = resources.GetString(StringTable.Get(-1538279370)); } break;
			case ReplayInput.OemQuotes          : { strKey = resources.GetString(StringTable.Get(-1538279281)); } break;
			case ReplayInput.Oem8               : { strKey = resources.GetString(StringTable.Get(-1538279355)); } break;
			case ReplayInput.ProcessKey         : { strKey = resources.GetString(StringTable.Get(-1538279168)); } break;
			case ReplayInput.Attn               : { strKey = resources.GetString(StringTable.Get(-1538284233)); } break;
			case ReplayInput.Crsel              : { strKey = resources.GetString(StringTable.Get(-1538283949)); } break;
			case ReplayInput.Exsel              : { strKey = resources.GetString(StringTable.Get(-1538283822)); } break;
			case ReplayInput.EraseEof           : { strKey = resources.GetString(StringTable.Get(-1538283780)); } break;
			case ReplayInput.Play               : { strKey = resources.GetString(StringTable.Get(-1538279125)); } break;
			case ReplayInput.Zoom               : { strKey = resources.GetString(StringTable.Get(-1538278890)); } break;
			case ReplayInput.Pa1                : { strKey = resources.GetString(StringTable.Get(-1538279043)); } break;
			// OemClear is the last keyboard key given its own label. Any value not named in a case
			// falls through to the default.
			case ReplayInput.OemClear           : { strKey = resources.GetString(StringTable.Get(-1538279385)); } break;

			// Gamepad button labels join four pieces, and the code adds no separator between them.
			// The pieces are a resource named by id -1538283848, a pad-number piece from
			// StringTable.Get, a resource named by id -1538284140, and a button piece. Any spacing
			// must already be inside those strings. For Gamepad1Button1 the pad piece uses id
			// -1538277603 and the button piece id -1538277613.
			case ReplayInput.Gamepad1Button1  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277613); } break;
			// Traced for Gamepad1Button2: GetString(Get(-1538283848)) + Get(-1538277603) +
			// GetString(Get(-1538284140)) + Get(-1538277400). Only the last id differs from the
			// Button1 case above.
			case ReplayInput.Gamepad1Button2  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277400); } break;
			case ReplayInput.Gamepad1Button3  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277407); } break;
			case ReplayInput.Gamepad1Button4  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277386); } break;
			// Direction labels drop the third and fourth pieces and append the arrow key's own
			// resource: ENG_BL3 for Left, ENG_BL4 Right, ENG_BL31 Up, ENG_BL2 Down. They therefore
			// read the same direction word as the keyboard arrows.
			case ReplayInput.Gamepad1Left     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Gamepad1Right    : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Gamepad1Up       : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Gamepad1Down     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL2"); } break;

			// Gamepad 2 repeats the Gamepad 1 cases with the pad-number id changed to -1538277425.
			// The button ids -1538277613, -1538277400, -1538277407 and -1538277386 stay tied to
			// buttons 1 to 4 across all four pads.
			case ReplayInput.Gamepad2Button1  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277613); } break;
			case ReplayInput.Gamepad2Button2  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277400); } break;
			case ReplayInput.Gamepad2Button3  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277407); } break;
			case ReplayInput.Gamepad2Button4  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277386); } break;
			case ReplayInput.Gamepad2Left     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Gamepad2Right    : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Gamepad2Up       : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Gamepad2Down     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL2"); } break;

			// Gamepad 3 uses pad-number id -1538277435 and is otherwise identical, so changing a
			// label for all pads means editing the shared ids, not each case.
			case ReplayInput.Gamepad3Button1  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277613); } break;
			case ReplayInput.Gamepad3Button2  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277400); } break;
			case ReplayInput.Gamepad3Button3  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277407); } break;
			case ReplayInput.Gamepad3Button4  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277386); } break;
			case ReplayInput.Gamepad3Left     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Gamepad3Right    : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Gamepad3Up       : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Gamepad3Down     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL2"); } break;

			// Gamepad 4 uses pad-number id -1538277413. These four pad-number ids are reused by
			// the joystick cases below, so changing one affects a gamepad and a joystick label at
			// once.
			case ReplayInput.Gamepad4Button1  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277613); } break;
			case ReplayInput.Gamepad4Button2  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277400); } break;
			case ReplayInput.Gamepad4Button3  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277407); } break;
			case ReplayInput.Gamepad4Button4  : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277386); } break;
			case ReplayInput.Gamepad4Left     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Gamepad4Right    : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Gamepad4Up       : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Gamepad4Down     : { strKey = resources.GetString(StringTable.Get(-1538283848)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL2"); } break;

			// Joystick labels follow the gamepad layout but start with the resource named by id
			// -1538283866 instead of -1538283848. They keep the same device-number ids and use
			// their own button ids: button 1 here is -1538277423, not the gamepad's -1538277613.
			// Each joystick has ten button cases, against four per gamepad.
			case ReplayInput.Joystick1Button1  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277423); } break;
			case ReplayInput.Joystick1Button2  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277466); } break;
			case ReplayInput.Joystick1Button3  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277441); } break;
			case ReplayInput.Joystick1Button4  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277452); } break;
			case ReplayInput.Joystick1Button5  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277491); } break;
			case ReplayInput.Joystick1Button6  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277502); } break;
			case ReplayInput.Joystick1Button7  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277477); } break;
			case ReplayInput.Joystick1Button8  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277488); } break;
			// Buttons 9 and 10 use ids -1538281367 and -1538281346, far from the ids of buttons 1
			// to 8, so the ids cannot be derived from the button number.
			case ReplayInput.Joystick1Button9  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281367); } break;
			case ReplayInput.Joystick1Button10 : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281346); } break;
			// Joystick directions reuse the arrow-key resources exactly as the gamepad directions
			// do, after the joystick's own first two pieces.
			case ReplayInput.Joystick1Left     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Joystick1Right    : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Joystick1Up       : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Joystick1Down     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277603) + resources.GetString("ENG_BL2"); } break;

			// Joystick 2 swaps in device-number id -1538277425, the same one Gamepad 2 uses, and
			// keeps the ten joystick button ids.
			case ReplayInput.Joystick2Button1  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277423); } break;
			case ReplayInput.Joystick2Button2  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277466); } break;
			case ReplayInput.Joystick2Button3  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277441); } break;
			case ReplayInput.Joystick2Button4  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277452); } break;
			case ReplayInput.Joystick2Button5  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277491); } break;
			case ReplayInput.Joystick2Button6  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277502); } break;
			case ReplayInput.Joystick2Button7  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277477); } break;
			case ReplayInput.Joystick2Button8  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277488); } break;
			case ReplayInput.Joystick2Button9  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281367); } break;
			case ReplayInput.Joystick2Button10 : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281346); } break;
			case ReplayInput.Joystick2Left     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Joystick2Right    : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Joystick2Up       : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Joystick2Down     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277425) + resources.GetString("ENG_BL2"); } break;

			// Joystick 3 uses device-number id -1538277435, shared with Gamepad 3.
			case ReplayInput.Joystick3Button1  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277423); } break;
			case ReplayInput.Joystick3Button2  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277466); } break;
			case ReplayInput.Joystick3Button3  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277441); } break;
			case ReplayInput.Joystick3Button4  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277452); } break;
			case ReplayInput.Joystick3Button5  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277491); } break;
			case ReplayInput.Joystick3Button6  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277502); } break;
			case ReplayInput.Joystick3Button7  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277477); } break;
			case ReplayInput.Joystick3Button8  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277488); } break;
			case ReplayInput.Joystick3Button9  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281367); } break;
			case ReplayInput.Joystick3Button10 : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281346); } break;
			case ReplayInput.Joystick3Left     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Joystick3Right    : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Joystick3Up       : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Joystick3Down     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277435) + resources.GetString("ENG_BL2"); } break;

			// Joystick 4 uses device-number id -1538277413, shared with Gamepad 4, completing the
			// four groups of fourteen joystick cases.
			case ReplayInput.Joystick4Button1  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277423); } break;
			case ReplayInput.Joystick4Button2  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277466); } break;
			case ReplayInput.Joystick4Button3  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277441); } break;
			case ReplayInput.Joystick4Button4  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277452); } break;
			case ReplayInput.Joystick4Button5  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277491); } break;
			case ReplayInput.Joystick4Button6  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277502); } break;
			case ReplayInput.Joystick4Button7  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277477); } break;
			case ReplayInput.Joystick4Button8  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538277488); } break;
			case ReplayInput.Joystick4Button9  : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281367); } break;
			case ReplayInput.Joystick4Button10 : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString(StringTable.Get(-1538284140)) + StringTable.Get(-1538281346); } break;
			case ReplayInput.Joystick4Left     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL3"); } break;
			case ReplayInput.Joystick4Right    : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL4"); } break;
			case ReplayInput.Joystick4Up       : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL31"); } break;
			case ReplayInput.Joystick4Down     : { strKey = resources.GetString(StringTable.Get(-1538283866)) + StringTable.Get(-1538277413) + resources.GetString("ENG_BL2"); } break;

			// Catches every value with no case above, including integers cast to ReplayInput
			// outside its named members, and labels them all with the single resource ENG_BL0. A
			// new enum member therefore shows this one label until it gets its own case.
			default : { strKey = resources.GetString("ENG_BL0"); } break;
		}

		// Returns the label as built; it is null when a single-lookup case's resource is missing.
		return strKey;
	}
}
