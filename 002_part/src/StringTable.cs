using System;

internal static class StringTable
{
    public static string blt(int id)
    {
        return Get(id);
    }

    public static string Get(int id)
    {
        switch (id)
        {
            case -1538278012: return "true";
            case -1538282227: return "false";

            case -1538285182: return "Duck Game";
            case -1538280666: return "settings.xml";
            case -1538280658: return ".bak";
            case -1538281320: return "handicap.dat";
            case -1538281108: return "Duck Game/handicap.dat";
            case -1538285094: return "Highscores";
            case -1538285113: return "Content";
            case -1538285144: return ".dat";
            case -1538285124: return "_single.xml";
            case -1538285135: return "_team.xml";
            case -1538278593: return "DUCKMAP";
            case -1538278642: return ".map";
            case -1538281885: return "Unknown";

            case -1538281258: return "de";
            case -1538285412: return "Vanilla-DE";
            case -1538285389: return "Vanilla";
            case -1538285207: return "Vanilla-DE";

            case -1538281297: return "settings";
            case -1538282882: return "display";
            case -1538281135: return "width";
            case -1538281157: return "height";
            case -1538281214: return "fullscreen";
            case -1538280977: return "windowwidth";
            case -1538280967: return "windowheight";
            case -1538281024: return "windowfullscreen";
            case -1538282902: return "sound";
            case -1538281043: return "enabled";
            case -1538281028: return "volume";
            case -1538283132: return "game";
            case -1538280923: return "player1input";
            case -1538280903: return "sharedinput";
            case -1538280949: return "player2input";
            case -1538280711: return "singlegroup";
            case -1538280761: return "teamgroup";
            case -1538282766: return "shownames";
            case -1538280745: return "showhud";
            case -1538280933: return "level";
            case -1538280727: return "stage";
            case -1538280795: return "difficulty";
            case -1538280781: return "speed";
            case -1538280801: return "name";
            case -1538280814: return "handicapgroup";
            case -1538280606: return "showtarget";
            case -1538281282: return "controls";
            case -1538281458: return "keys";
            case -1538280634: return "keys";
            case -1538281469: return "player";
            case -1538281447: return "set";
            case -1538281039: return "modifier";
            case -1538281083: return "action";
            case -1538280613: return "game";
            case -1538281063: return "menu";
            case -1538280852: return "quicksave";
            case -1538280836: return "quickload";
            case -1538285218: return "reset";
            case -1538280884: return "exit";
            case -1538280868: return "menualt";
            case -1538280877: return "menualtaction";
            case -1538281294: return "registration";
            case -1538280589: return "key";
            case -1538281336: return "handicaps";
            case -1538281269: return "handicap";
            case -1538281279: return "group";
            case -1538281353: return "//keys[@player='";
            case -1538281389: return "' and @set='";
            case -1538281437: return "']/";
            case -1538281415: return "']";
            case -1538281233: return "//handicap[@group='";

            case -1538284946: return "highscores";
            case -1538284931: return "group";
            case -1538284977: return "count";
            case -1538284989: return "tables";
            case -1538281542: return "table";
            case -1538284969: return "highscore";

            case -1538285077: return "data";
            case -1538285087: return "offset";
            case -1538285070: return "length";

            case -1538283455: return "GameStrings";
            case -1538284163: return "ResourceAccessor";
            case -1538278664: return "FallbackResourceAccessor";

            case -1538283470: return "GameScreen.Initialize";
            case -1538283498: return "Creating HUD";
            case -1538283274: return "Loading audio";
            case -1538283306: return "Setting up tables";
            case -1538283337: return "Creating random generator";
            case -1538283372: return "Creating board";
            case -1538283146: return "Board created";
            case -1538283175: return "Base initialized";
            case -1538283213: return "Loading levels";

            case -1538278741: return "ErrorLevelFile";
            case -1538278727: return "ErrorNotRegistered";
            case -1538278780: return "ErrorPressKey";
            case -1538278764: return "ErrorReplayFile";
            case -1538278556: return "ErrorTitle";

            case -1538284246: return "ENG_BL68";
            case -1538284256: return "ENG_BL46";
            case -1538284233: return "Attn";
            case -1538284278: return "ENG_BL32";
            case -1538284287: return "BrowserBack";
            case -1538284049: return "BrowserFavorites";
            case -1538284042: return "BrowserForward";
            case -1538284093: return "BrowserHome";
            case -1538284079: return "BrowserRefresh";
            case -1538284102: return "BrowserSearch";
            case -1538284154: return "BrowserStop";
            case -1538284140: return "Button";
            case -1538283927: return "ENG_BL43";
            case -1538283912: return "ChatPadGreen";
            case -1538283961: return "ChatPadOrange";
            case -1538283949: return "Crsel";
            case -1538283993: return "ENG_BL69";
            case -1538283975: return "ENG_BL35";
            case -1538284022: return "ENG_BL70";
            case -1538284001: return "down";
            case -1538284014: return "ENG_BL36";
            case -1538283800: return "ENG_BL1";
            case -1538283780: return "EraseEof";
            case -1538283825: return "ENG_BL14";
            case -1538283840: return "Execute";
            case -1538283822: return "Exsel";
            case -1538283866: return "Joystick";
            case -1538283848: return "Gamepad";
            case -1538283897: return "Help";
            case -1538283878: return "ENG_BL38";
            case -1538283887: return "ENG_BL39";
            case -1538283678: return "LaunchApplication1";
            case -1538283701: return "LaunchApplication2";
            case -1538283696: return "LaunchMail";
            case -1538283743: return "left";
            case -1538283724: return "ENG_BL12";
            case -1538283770: return "ENG_BL8";
            case -1538283756: return "ENG_BL41";
            case -1538283548: return "ENG_BL6";
            case -1538283534: return "MediaNextTrack";
            case -1538283553: return "MediaPlayPause";
            case -1538283608: return "MediaPreviousTrack";
            case -1538283599: return "MediaStop";
            case -1538283647: return "ENG_BL71";
            case -1538283632: return "ENG_BL0";
            case -1538279298: return "ENG_BL44";
            case -1538279312: return "NumPad";
            case -1538279355: return "Oem8";
            case -1538279336: return "ENG_BL13";
            case -1538279385: return "OemClear";
            case -1538279370: return "OemCloseBrackets";
            case -1538279423: return "ENG_BL34";
            case -1538279408: return "OemMinus";
            case -1538279197: return "ENG_BL9";
            case -1538279219: return "OemPeriod";
            case -1538279203: return "OemPipe";
            case -1538279249: return "OemPlus";
            case -1538279263: return "OemQuestion";
            case -1538279281: return "OemQuotes";
            case -1538279265: return "ENG_BL55";
            case -1538279062: return "ENG_BL66";
            case -1538279043: return "Pa1";
            case -1538279053: return "ENG_BL37";
            case -1538279102: return "ENG_BL40";
            case -1538279081: return "pause";
            case -1538279125: return "Play";
            case -1538279106: return "Print";
            case -1538279118: return "PrintScreen";
            case -1538279168: return "ProcessKey";
            case -1538279151: return "right";
            case -1538278939: return "ENG_BL10";
            case -1538278924: return "ENG_BL7";
            case -1538278973: return "ENG_BL42";
            case -1538278960: return "ENG_BL11";
            case -1538278977: return "ENG_BL52";
            case -1538278992: return "Select";
            case -1538279035: return "SelectMedia";
            case -1538279021: return "Separator";
            case -1538278813: return "Sleep";
            case -1538278793: return "ENG_BL5";
            case -1538278837: return "ENG_BL67";
            case -1538278822: return "ENG_BL33";
            case -1538278832: return "up";
            case -1538278871: return "VolumeDown";
            case -1538278858: return "VolumeMute";
            case -1538278905: return "VolumeUp";
            case -1538278890: return "Zoom";

            case -1538277679: return "F16";
            case -1538277721: return "F17";
            case -1538277699: return "F18";
            case -1538277709: return "F19";
            case -1538277751: return "F20";
            case -1538277729: return "F21";
            case -1538277739: return "F22";
            case -1538277525: return "F23";
            case -1538277535: return "F24";
            case -1538277513: return "0";
            case -1538277556: return "1";
            case -1538277563: return "2";
            case -1538277542: return "3";
            case -1538277549: return "4";
            case -1538277592: return "5";
            case -1538277599: return "6";
            case -1538277578: return "7";
            case -1538277617: return "8";
            case -1538277628: return "9";
            case -1538277603: return " 1 ";
            case -1538277425: return " 2 ";
            case -1538277435: return " 3 ";
            case -1538277413: return " 4 ";
            case -1538277613: return "1";
            case -1538277400: return "2";
            case -1538277407: return "3";
            case -1538277386: return "4";
            case -1538277423: return "1";
            case -1538277466: return "2";
            case -1538277441: return "3";
            case -1538277452: return "4";
            case -1538277491: return "5";
            case -1538277502: return "6";
            case -1538277477: return "7";
            case -1538277488: return "8";
            case -1538281367: return "9";
            case -1538281346: return "10";

            default: throw new ArgumentOutOfRangeException("id");
        }
    }
}
