/*
 * Builds a display name for a ReplayStep input value, using a ResourceManager for the localizable
 * parts. Each case takes one of three routes: a single resource lookup, a StringLookup string
 * returned directly, or a concatenation of both kinds. Joystick and gamepad names are put together
 * from shared pieces. These are a device-kind resource, a fragment tied to the device index, a
 * shared button resource with a button-number fragment, or instead one of the resources that the
 * plain Up, Down, Left and Right cases use. Any value not listed falls to one fallback resource.
 */
using System;
using System.Resources;

/// <summary>
/// Holds no state. Its single static method depends only on its arguments and on StringLookup.
/// </summary>
public sealed class KeyNameResolver
{
	/// <summary>
	/// The result comes from the switch alone, with no caching. If the ResourceManager has no entry
	/// for a key, GetString returns null. A single-resource case then returns null, while in a
	/// concatenation the + operator treats null as empty, so that fragment just disappears. The
	/// letter, digit and F-key cases never touch resources, so they work even when the
	/// ResourceManager holds nothing useful for them.
	/// </summary>
	public static string GetKeyName(ReplayInterop.ReplayStep key, ResourceManager resources)
	{
		// Every case returns directly, so no case falls through. Adding an enum member without
		// adding a case sends it to the default branch instead of causing a compile error.
		switch (key)
		{
			// These four resource keys are reused later as the direction suffix for every joystick
			// and gamepad Up, Down, Left and Right case. Changing one here changes all of those as
			// well.
			case ReplayInterop.ReplayStep.Up:
				return resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Down:
				return resources.GetString(StringLookup.Get(-621663246));
			case ReplayInterop.ReplayStep.Left:
				return resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Right:
				return resources.GetString(StringLookup.Get(-621663260));
			// Space and the left and right modifier keys each have their own resource key. Left
			// and right variants are therefore named separately rather than sharing one string.
			case ReplayInterop.ReplayStep.Space:
				return resources.GetString(StringLookup.Get(-621663280));
			case ReplayInterop.ReplayStep.LMenu:
				return resources.GetString(StringLookup.Get(-621663268));
			case ReplayInterop.ReplayStep.LControlKey:
				return resources.GetString(StringLookup.Get(-621663282));
			case ReplayInterop.ReplayStep.LShiftKey:
				return resources.GetString(StringLookup.Get(-621664196));
			case ReplayInterop.ReplayStep.LWin:
				return resources.GetString(StringLookup.Get(-621664212));
			case ReplayInterop.ReplayStep.RMenu:
				return resources.GetString(StringLookup.Get(-621664254));
			case ReplayInterop.ReplayStep.RControlKey:
				return resources.GetString(StringLookup.Get(-621664243));
			case ReplayInterop.ReplayStep.RShiftKey:
				return resources.GetString(StringLookup.Get(-621664160));
			case ReplayInterop.ReplayStep.RWin:
				return resources.GetString(StringLookup.Get(-621664175));
			// Escape is the last of the plain single-resource keys before the cases that skip the
			// ResourceManager.
			case ReplayInterop.ReplayStep.Escape:
				return resources.GetString(StringLookup.Get(-621664188));
			// From here through F24, each case returns the StringLookup string itself rather than
			// using it as a resource key. These names come out the same whatever the
			// ResourceManager holds.
			case ReplayInterop.ReplayStep.A:
				return StringLookup.Get(-621664079);
			case ReplayInterop.ReplayStep.B:
				return StringLookup.Get(-621664071);
			case ReplayInterop.ReplayStep.C:
				return StringLookup.Get(-621664095);
			case ReplayInterop.ReplayStep.D:
				return StringLookup.Get(-621664087);
			case ReplayInterop.ReplayStep.E:
				return StringLookup.Get(-621664111);
			case ReplayInterop.ReplayStep.F:
				return StringLookup.Get(-621664103);
			case ReplayInterop.ReplayStep.G:
				return StringLookup.Get(-621664127);
			case ReplayInterop.ReplayStep.H:
				return StringLookup.Get(-621664119);
			case ReplayInterop.ReplayStep.I:
				return StringLookup.Get(-621664015);
			case ReplayInterop.ReplayStep.J:
				return StringLookup.Get(-621664007);
			case ReplayInterop.ReplayStep.K:
				return StringLookup.Get(-621664031);
			case ReplayInterop.ReplayStep.L:
				return StringLookup.Get(-621664023);
			case ReplayInterop.ReplayStep.M:
				return StringLookup.Get(-621664047);
			case ReplayInterop.ReplayStep.N:
				return StringLookup.Get(-621664039);
			case ReplayInterop.ReplayStep.O:
				return StringLookup.Get(-621664063);
			case ReplayInterop.ReplayStep.P:
				return StringLookup.Get(-621664055);
			case ReplayInterop.ReplayStep.Q:
				return StringLookup.Get(-621663951);
			case ReplayInterop.ReplayStep.R:
				return StringLookup.Get(-621663943);
			case ReplayInterop.ReplayStep.S:
				return StringLookup.Get(-621663967);
			case ReplayInterop.ReplayStep.T:
				return StringLookup.Get(-621663959);
			case ReplayInterop.ReplayStep.U:
				return StringLookup.Get(-621663983);
			case ReplayInterop.ReplayStep.V:
				return StringLookup.Get(-621663975);
			case ReplayInterop.ReplayStep.W:
				return StringLookup.Get(-621663999);
			case ReplayInterop.ReplayStep.X:
				return StringLookup.Get(-621663991);
			case ReplayInterop.ReplayStep.Y:
				return StringLookup.Get(-621663887);
			case ReplayInterop.ReplayStep.Z:
				return StringLookup.Get(-621663879);
			// The D0 through D9 cases follow the same direct-return pattern as the letters, with
			// one StringLookup id per digit key.
			case ReplayInterop.ReplayStep.D0:
				return StringLookup.Get(-621663903);
			case ReplayInterop.ReplayStep.D1:
				return StringLookup.Get(-621663895);
			case ReplayInterop.ReplayStep.D2:
				return StringLookup.Get(-621663919);
			case ReplayInterop.ReplayStep.D3:
				return StringLookup.Get(-621663911);
			case ReplayInterop.ReplayStep.D4:
				return StringLookup.Get(-621663935);
			case ReplayInterop.ReplayStep.D5:
				return StringLookup.Get(-621663927);
			case ReplayInterop.ReplayStep.D6:
				return StringLookup.Get(-621663823);
			case ReplayInterop.ReplayStep.D7:
				return StringLookup.Get(-621663815);
			case ReplayInterop.ReplayStep.D8:
				return StringLookup.Get(-621663839);
			case ReplayInterop.ReplayStep.D9:
				return StringLookup.Get(-621663831);
			// F1 through F24 are also returned directly, with a distinct id for each key.
			case ReplayInterop.ReplayStep.F1:
				return StringLookup.Get(-621663855);
			case ReplayInterop.ReplayStep.F2:
				return StringLookup.Get(-621663842);
			case ReplayInterop.ReplayStep.F3:
				return StringLookup.Get(-621663865);
			case ReplayInterop.ReplayStep.F4:
				return StringLookup.Get(-621663860);
			case ReplayInterop.ReplayStep.F5:
				return StringLookup.Get(-621663755);
			case ReplayInterop.ReplayStep.F6:
				return StringLookup.Get(-621663774);
			case ReplayInterop.ReplayStep.F7:
				return StringLookup.Get(-621663765);
			case ReplayInterop.ReplayStep.F8:
				return StringLookup.Get(-621663792);
			case ReplayInterop.ReplayStep.F9:
				return StringLookup.Get(-621663783);
			case ReplayInterop.ReplayStep.F10:
				return StringLookup.Get(-621663802);
			case ReplayInterop.ReplayStep.F11:
				return StringLookup.Get(-621663796);
			case ReplayInterop.ReplayStep.F12:
				return StringLookup.Get(-621662662);
			case ReplayInterop.ReplayStep.F13:
				return StringLookup.Get(-621662688);
			case ReplayInterop.ReplayStep.F14:
				return StringLookup.Get(-621662674);
			case ReplayInterop.ReplayStep.F15:
				return StringLookup.Get(-621662700);
			case ReplayInterop.ReplayStep.F16:
				return StringLookup.Get(-621662718);
			case ReplayInterop.ReplayStep.F17:
				return StringLookup.Get(-621662712);
			case ReplayInterop.ReplayStep.F18:
				return StringLookup.Get(-621662602);
			case ReplayInterop.ReplayStep.F19:
				return StringLookup.Get(-621662596);
			case ReplayInterop.ReplayStep.F20:
				return StringLookup.Get(-621662614);
			case ReplayInterop.ReplayStep.F21:
				return StringLookup.Get(-621662640);
			case ReplayInterop.ReplayStep.F22:
				return StringLookup.Get(-621662626);
			case ReplayInterop.ReplayStep.F23:
				return StringLookup.Get(-621662652);
			case ReplayInterop.ReplayStep.F24:
				return StringLookup.Get(-621662542);
			// Each NumPad case joins a per-digit StringLookup string with one shared resource
			// string. The same suffix key is used for all ten keypad digits, so only the leading
			// part differs. If that resource is missing, the result is just the leading part.
			case ReplayInterop.ReplayStep.NumPad0:
				return StringLookup.Get(-621662536) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad1:
				return StringLookup.Get(-621662574) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad2:
				return StringLookup.Get(-621662565) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad3:
				return StringLookup.Get(-621662592) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad4:
				return StringLookup.Get(-621662583) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad5:
				return StringLookup.Get(-621662474) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad6:
				return StringLookup.Get(-621662465) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad7:
				return StringLookup.Get(-621662492) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad8:
				return StringLookup.Get(-621662483) + resources.GetString(StringLookup.Get(-621662559));
			case ReplayInterop.ReplayStep.NumPad9:
				return StringLookup.Get(-621662502) + resources.GetString(StringLookup.Get(-621662559));
			// From Add through OemClear, every case is a single resource lookup with its own key.
			// The result is exactly what GetString returns, including null when the resource is
			// absent.
			case ReplayInterop.ReplayStep.Add:
				return resources.GetString(StringLookup.Get(-621662525));
			case ReplayInterop.ReplayStep.Apps:
				return resources.GetString(StringLookup.Get(-621662519));
			case ReplayInterop.ReplayStep.Back:
				return resources.GetString(StringLookup.Get(-621662412));
			case ReplayInterop.ReplayStep.Capital:
				return resources.GetString(StringLookup.Get(-621662429));
			case ReplayInterop.ReplayStep.Decimal:
				return resources.GetString(StringLookup.Get(-621662446));
			case ReplayInterop.ReplayStep.Delete:
				return resources.GetString(StringLookup.Get(-621662436));
			case ReplayInterop.ReplayStep.Divide:
				return resources.GetString(StringLookup.Get(-621662455));
			case ReplayInterop.ReplayStep.End:
				return resources.GetString(StringLookup.Get(-621662342));
			// Return, Execute, Help and Home each use a separate key, so each key can be renamed
			// in the resources without affecting the others.
			case ReplayInterop.ReplayStep.Return:
				return resources.GetString(StringLookup.Get(-621662368));
			case ReplayInterop.ReplayStep.Execute:
				return resources.GetString(StringLookup.Get(-621662356));
			case ReplayInterop.ReplayStep.Help:
				return resources.GetString(StringLookup.Get(-621662370));
			case ReplayInterop.ReplayStep.Home:
				return resources.GetString(StringLookup.Get(-621662395));
			case ReplayInterop.ReplayStep.Insert:
				return resources.GetString(StringLookup.Get(-621662288));
			case ReplayInterop.ReplayStep.Multiply:
				return resources.GetString(StringLookup.Get(-621662275));
			// NumLock, Next, Prior, Pause, Print, Snapshot and Scroll continue the
			// one-key-per-case pattern with no concatenation.
			case ReplayInterop.ReplayStep.NumLock:
				return resources.GetString(StringLookup.Get(-621662292));
			case ReplayInterop.ReplayStep.Next:
				return resources.GetString(StringLookup.Get(-621662306));
			case ReplayInterop.ReplayStep.Prior:
				return resources.GetString(StringLookup.Get(-621662327));
			case ReplayInterop.ReplayStep.Pause:
				return resources.GetString(StringLookup.Get(-621662214));
			case ReplayInterop.ReplayStep.Print:
				return resources.GetString(StringLookup.Get(-621662234));
			case ReplayInterop.ReplayStep.Snapshot:
				return resources.GetString(StringLookup.Get(-621662254));
			case ReplayInterop.ReplayStep.Scroll:
				return resources.GetString(StringLookup.Get(-621662272));
			case ReplayInterop.ReplayStep.Select:
				return resources.GetString(StringLookup.Get(-621662259));
			// Separator, Sleep, Subtract and Tab close the group of standard editing and system
			// keys.
			case ReplayInterop.ReplayStep.Separator:
				return resources.GetString(StringLookup.Get(-621663170));
			case ReplayInterop.ReplayStep.Sleep:
				return resources.GetString(StringLookup.Get(-621663186));
			case ReplayInterop.ReplayStep.Subtract:
				return resources.GetString(StringLookup.Get(-621663206));
			case ReplayInterop.ReplayStep.Tab:
				return resources.GetString(StringLookup.Get(-621663227));
			// The browser, volume, media and launch keys all use single resource lookups, each
			// with a key of its own.
			case ReplayInterop.ReplayStep.BrowserBack:
				return resources.GetString(StringLookup.Get(-621663117));
			case ReplayInterop.ReplayStep.BrowserForward:
				return resources.GetString(StringLookup.Get(-621663135));
			case ReplayInterop.ReplayStep.BrowserRefresh:
				return resources.GetString(StringLookup.Get(-621663142));
			case ReplayInterop.ReplayStep.BrowserStop:
				return resources.GetString(StringLookup.Get(-621663153));
			case ReplayInterop.ReplayStep.BrowserSearch:
				return resources.GetString(StringLookup.Get(-621663043));
			case ReplayInterop.ReplayStep.BrowserFavorites:
				return resources.GetString(StringLookup.Get(-621663087));
			case ReplayInterop.ReplayStep.BrowserHome:
				return resources.GetString(StringLookup.Get(-621663096));
			case ReplayInterop.ReplayStep.VolumeMute:
				return resources.GetString(StringLookup.Get(-621662978));
			case ReplayInterop.ReplayStep.VolumeDown:
				return resources.GetString(StringLookup.Get(-621662993));
			case ReplayInterop.ReplayStep.VolumeUp:
				return resources.GetString(StringLookup.Get(-621663012));
			case ReplayInterop.ReplayStep.MediaNextTrack:
				return resources.GetString(StringLookup.Get(-621663025));
			case ReplayInterop.ReplayStep.MediaPreviousTrack:
				return resources.GetString(StringLookup.Get(-621662944));
			case ReplayInterop.ReplayStep.MediaStop:
				return resources.GetString(StringLookup.Get(-621662951));
			case ReplayInterop.ReplayStep.MediaPlayPause:
				return resources.GetString(StringLookup.Get(-621662967));
			case ReplayInterop.ReplayStep.LaunchMail:
				return resources.GetString(StringLookup.Get(-621662878));
			case ReplayInterop.ReplayStep.SelectMedia:
				return resources.GetString(StringLookup.Get(-621662893));
			case ReplayInterop.ReplayStep.LaunchApplication1:
				return resources.GetString(StringLookup.Get(-621662911));
			case ReplayInterop.ReplayStep.LaunchApplication2:
				return resources.GetString(StringLookup.Get(-621662786));
			// The Oem cases, including Oem202, Oem203 and Oem8, map to separate resource keys in
			// the same way as the named keys above.
			case ReplayInterop.ReplayStep.OemSemicolon:
				return resources.GetString(StringLookup.Get(-621662825));
			case ReplayInterop.ReplayStep.OemPlus:
				return resources.GetString(StringLookup.Get(-621662838));
			case ReplayInterop.ReplayStep.OemComma:
				return resources.GetString(StringLookup.Get(-621662732));
			case ReplayInterop.ReplayStep.OemMinus:
				return resources.GetString(StringLookup.Get(-621662745));
			case ReplayInterop.ReplayStep.OemPeriod:
				return resources.GetString(StringLookup.Get(-621662762));
			case ReplayInterop.ReplayStep.OemQuestion:
				return resources.GetString(StringLookup.Get(-621662778));
			case ReplayInterop.ReplayStep.OemTilde:
				return resources.GetString(StringLookup.Get(-621669836));
			case ReplayInterop.ReplayStep.Oem202:
				return resources.GetString(StringLookup.Get(-621669849));
			case ReplayInterop.ReplayStep.Oem203:
				return resources.GetString(StringLookup.Get(-621669862));
			case ReplayInterop.ReplayStep.OemOpenBrackets:
				return resources.GetString(StringLookup.Get(-621669874));
			case ReplayInterop.ReplayStep.OemPipe:
				return resources.GetString(StringLookup.Get(-621669792));
			case ReplayInterop.ReplayStep.OemCloseBrackets:
				return resources.GetString(StringLookup.Get(-621669806));
			case ReplayInterop.ReplayStep.OemQuotes:
				return resources.GetString(StringLookup.Get(-621669819));
			case ReplayInterop.ReplayStep.Oem8:
				return resources.GetString(StringLookup.Get(-621669707));
			case ReplayInterop.ReplayStep.OemBackslash:
				return resources.GetString(StringLookup.Get(-621669728));
			// ProcessKey through OemClear are the last single-lookup keys before the composite
			// device names begin.
			case ReplayInterop.ReplayStep.ProcessKey:
				return resources.GetString(StringLookup.Get(-621669737));
			case ReplayInterop.ReplayStep.Attn:
				return resources.GetString(StringLookup.Get(-621669756));
			case ReplayInterop.ReplayStep.Crsel:
				return resources.GetString(StringLookup.Get(-621669645));
			case ReplayInterop.ReplayStep.Exsel:
				return resources.GetString(StringLookup.Get(-621669633));
			case ReplayInterop.ReplayStep.EraseEof:
				return resources.GetString(StringLookup.Get(-621669653));
			case ReplayInterop.ReplayStep.Play:
				return resources.GetString(StringLookup.Get(-621669670));
			case ReplayInterop.ReplayStep.Zoom:
				return resources.GetString(StringLookup.Get(-621669695));
			case ReplayInterop.ReplayStep.Pa1:
				return resources.GetString(StringLookup.Get(-621669684));
			case ReplayInterop.ReplayStep.OemClear:
				return resources.GetString(StringLookup.Get(-621669574));
			// Joystick button names join four pieces in order. These are the joystick resource
			// shared by all Joystick cases, a StringLookup fragment for the device index, the
			// button resource shared by joystick and gamepad cases, and a StringLookup fragment
			// for the button number. Joystick1 cases use the index fragment that Gamepad1 also
			// uses.
			case ReplayInterop.ReplayStep.Joystick1Button1:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669517);
			case ReplayInterop.ReplayStep.Joystick1Button2:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669512);
			case ReplayInterop.ReplayStep.Joystick1Button3:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669535);
			case ReplayInterop.ReplayStep.Joystick1Button4:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669522);
			// Joystick direction names join three pieces: the joystick resource, the device-index
			// fragment, and the same resource that the plain Left case uses.
			case ReplayInterop.ReplayStep.Joystick1Left:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Joystick1Right:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Joystick1Up:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Joystick1Down:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663246));
			// Joystick2 cases differ from Joystick1 only in the device-index fragment, and
			// Gamepad2 uses that fragment too. Example: Joystick2Button3 joins the joystick
			// resource, the Joystick2 index fragment, the shared button resource and the third
			// joystick button fragment.
			case ReplayInterop.ReplayStep.Joystick2Button1:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669517);
			case ReplayInterop.ReplayStep.Joystick2Button2:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669512);
			case ReplayInterop.ReplayStep.Joystick2Button3:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669535);
			case ReplayInterop.ReplayStep.Joystick2Button4:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669522);
			case ReplayInterop.ReplayStep.Joystick2Left:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Joystick2Right:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Joystick2Up:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Joystick2Down:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663246));
			// Joystick3 cases swap in a third device-index fragment and otherwise follow the
			// Joystick1 layout, with the same four button fragments and four direction resources.
			case ReplayInterop.ReplayStep.Joystick3Button1:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669517);
			case ReplayInterop.ReplayStep.Joystick3Button2:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669512);
			case ReplayInterop.ReplayStep.Joystick3Button3:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669535);
			case ReplayInterop.ReplayStep.Joystick3Button4:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669522);
			case ReplayInterop.ReplayStep.Joystick3Left:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Joystick3Right:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Joystick3Up:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Joystick3Down:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663246));
			// Joystick4 uses the fourth device-index fragment, the last one shared with the
			// gamepad cases. Only four buttons are named for each joystick.
			case ReplayInterop.ReplayStep.Joystick4Button1:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669517);
			case ReplayInterop.ReplayStep.Joystick4Button2:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669512);
			case ReplayInterop.ReplayStep.Joystick4Button3:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669535);
			case ReplayInterop.ReplayStep.Joystick4Button4:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669522);
			case ReplayInterop.ReplayStep.Joystick4Left:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Joystick4Right:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Joystick4Up:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Joystick4Down:
				return resources.GetString(StringLookup.Get(-621669595)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663246));
			// Gamepad button names follow the joystick layout but start with a gamepad resource.
			// Their button-number fragments come from a different set of ids from the joystick
			// ones, even for buttons 1 to 4. The device-index fragments are the same four the
			// joysticks use.
			case ReplayInterop.ReplayStep.Gamepad1Button1:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669469);
			case ReplayInterop.ReplayStep.Gamepad1Button2:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669464);
			case ReplayInterop.ReplayStep.Gamepad1Button3:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669487);
			case ReplayInterop.ReplayStep.Gamepad1Button4:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669474);
			// Gamepads go beyond the four joystick buttons, naming buttons 5 through 10, each with
			// its own StringLookup fragment after the shared button resource.
			case ReplayInterop.ReplayStep.Gamepad1Button5:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669497);
			case ReplayInterop.ReplayStep.Gamepad1Button6:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669492);
			case ReplayInterop.ReplayStep.Gamepad1Button7:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669387);
			case ReplayInterop.ReplayStep.Gamepad1Button8:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669406);
			case ReplayInterop.ReplayStep.Gamepad1Button9:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669397);
			case ReplayInterop.ReplayStep.Gamepad1Button10:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669424);
			// Gamepad directions reuse the plain Left, Right, Up and Down resources as their last
			// piece, just as the joystick directions do.
			case ReplayInterop.ReplayStep.Gamepad1Left:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Gamepad1Right:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Gamepad1Up:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Gamepad1Down:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669608) + resources.GetString(StringLookup.Get(-621663246));
			// Gamepad2 through Gamepad4 repeat the Gamepad1 pattern, changing only the
			// device-index fragment, which matches the fragment of the joystick with the same
			// number.
			case ReplayInterop.ReplayStep.Gamepad2Button1:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669469);
			case ReplayInterop.ReplayStep.Gamepad2Button2:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669464);
			case ReplayInterop.ReplayStep.Gamepad2Button3:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669487);
			case ReplayInterop.ReplayStep.Gamepad2Button4:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669474);
			case ReplayInterop.ReplayStep.Gamepad2Button5:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669497);
			case ReplayInterop.ReplayStep.Gamepad2Button6:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669492);
			case ReplayInterop.ReplayStep.Gamepad2Button7:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669387);
			case ReplayInterop.ReplayStep.Gamepad2Button8:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669406);
			case ReplayInterop.ReplayStep.Gamepad2Button9:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669397);
			case ReplayInterop.ReplayStep.Gamepad2Button10:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669424);
			case ReplayInterop.ReplayStep.Gamepad2Left:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Gamepad2Right:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Gamepad2Up:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Gamepad2Down:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669545) + resources.GetString(StringLookup.Get(-621663246));
			// Gamepad3 uses the same index fragment as Joystick3.
			case ReplayInterop.ReplayStep.Gamepad3Button1:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669469);
			case ReplayInterop.ReplayStep.Gamepad3Button2:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669464);
			case ReplayInterop.ReplayStep.Gamepad3Button3:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669487);
			case ReplayInterop.ReplayStep.Gamepad3Button4:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669474);
			case ReplayInterop.ReplayStep.Gamepad3Button5:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669497);
			case ReplayInterop.ReplayStep.Gamepad3Button6:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669492);
			case ReplayInterop.ReplayStep.Gamepad3Button7:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669387);
			case ReplayInterop.ReplayStep.Gamepad3Button8:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669406);
			case ReplayInterop.ReplayStep.Gamepad3Button9:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669397);
			case ReplayInterop.ReplayStep.Gamepad3Button10:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669424);
			case ReplayInterop.ReplayStep.Gamepad3Left:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Gamepad3Right:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Gamepad3Up:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Gamepad3Down:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669539) + resources.GetString(StringLookup.Get(-621663246));
			// Gamepad4 uses the same index fragment as Joystick4. These fourteen cases are the
			// last named inputs before the fallback.
			case ReplayInterop.ReplayStep.Gamepad4Button1:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669469);
			case ReplayInterop.ReplayStep.Gamepad4Button2:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669464);
			case ReplayInterop.ReplayStep.Gamepad4Button3:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669487);
			case ReplayInterop.ReplayStep.Gamepad4Button4:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669474);
			case ReplayInterop.ReplayStep.Gamepad4Button5:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669497);
			case ReplayInterop.ReplayStep.Gamepad4Button6:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669492);
			case ReplayInterop.ReplayStep.Gamepad4Button7:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669387);
			case ReplayInterop.ReplayStep.Gamepad4Button8:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669406);
			case ReplayInterop.ReplayStep.Gamepad4Button9:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669397);
			case ReplayInterop.ReplayStep.Gamepad4Button10:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621669626)) + StringLookup.Get(-621669424);
			case ReplayInterop.ReplayStep.Gamepad4Left:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663239));
			case ReplayInterop.ReplayStep.Gamepad4Right:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663260));
			case ReplayInterop.ReplayStep.Gamepad4Up:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663355));
			case ReplayInterop.ReplayStep.Gamepad4Down:
				return resources.GetString(StringLookup.Get(-621669455)) + StringLookup.Get(-621669557) + resources.GetString(StringLookup.Get(-621663246));
			// Any value without its own case, including values cast from integers outside the
			// declared members, gets this one fallback resource. Different unknown inputs
			// therefore produce the same text.
			default:
				return resources.GetString(StringLookup.Get(-621669415));
		}
	}
}
