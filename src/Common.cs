/*
 * Central store of shared UI text, limits, device identifier prefixes, the color palette and a
 * character check for user-typed names. Most strings are read-only static fields, and several are
 * composite format templates whose {0} and {1} placeholders the caller fills in. The nested Colors
 * class holds opaque ARGB values, and IsValidInput applies IsValidLetter to each character of a
 * string.
 */
using System.Drawing;
using System.Linq;

namespace PritaVan {
	public static class Common {

		/// <summary>
		/// Template with one placeholder for the limit; formatting it with 10 yields "...less than
		/// 10 letters".
		/// </summary>
		public static readonly string VALIDATE_TextTooLongMessage = "Text is too long, please try something with less than {0} letters";
		public static readonly string VALIDATE_PresetExists = "Name already exists, please choose a different name";
		public static readonly string VALIDATE_FieldCantBeEmpty = "This field can't be empty";
		public static readonly string VALIDATE_FieldCanContainOnlyLatinLetters = "Field can contain only latin letters";


		public static readonly string MSG_TITLE_Error = "Error";
		public static readonly string MSG_TITLE_Fail = "Fail";
		public static readonly string MSG_TITLE_Warning = "Warning";
		public static readonly string MSG_TITLE_Success = "Success";



		public static readonly string MSG_OverrideExistingPreset = "This preset already exists, are you sure you want to override it?";
		public static readonly string MSG_LeaveAndDiscartChanges = "Are you sure you want to leave this screen and discard changes?";
		public static readonly string MSG_UdiDisconnected = "Udi device disconnected. Leaving this screen. sorry...";
		public static readonly string MSG_NoFirmwareFound = "No firmware version found for the connected device.";
		public static readonly string MSG_UpdateOnlyAtBoot = "For software update enter manually to Boot.";
		public static readonly string MSG_ConfirmFirmwareUpdate = "Are you sure you want to update firmware?";
		public static readonly string MSG_MaxNumberOfItemsExceeded = "Can't add item, maximum number of items exceeded.";
		public static readonly string MSG_UpdateFinishedSuccessfuly = "Firmware update finished successfully.\nDisconnect and then power-up UDI to continue.";
		public static readonly string MSG_DeviceTypeNotSupported = "The connected device type is not supported, please use only ON28 type.";

		/// <summary>
		/// These limits are bytes, so none can go above 255; the two length limits differ (10
		/// versus 20), while both preset counts are 28.
		/// </summary>
		public static readonly byte UserMaxStringLength = 10;
		public static readonly byte MessageMaxStringLength = 20;
		public static readonly byte UserMaxNumberOfPresets = 28;
		public static readonly byte MessageMaxNumberOfPresets = 28;


		/// <summary>
		/// Each {0} in these titles is filled by the caller; TITLE_EditGroup alone needs two
		/// arguments, and formatting it with only one throws a FormatException.
		/// </summary>
		public static readonly string TITLE_NewPreset = "Create new {0} preset";
		public static readonly string TITLE_RenamePreset = "Rename {0} preset";
		public static readonly string TITLE_SaveAsPreset = "Save {0} preset as";
		public static readonly string TITLE_ChooseGroup = "CHOOSE {0} GROUP";
		public static readonly string TITLE_EditGroup = "Edit {0} Group - {1}";
		public static readonly string TITLE_NoUDI = "NO UDI CONNECTED";

		/// <summary>
		/// Prefixes come in hand and boat pairs; the PCB7 hand entry has two accepted firmware
		/// prefixes, while each of the others has one.
		/// </summary>
		public static readonly string SUPPORTED_HAND_UNIT_PREFIX = "O28";
		public static readonly string SUPPORTED_BOAT_UNIT_PREFIX = "BO28";
		public static readonly string SUPPORTED_NEW_HAND_UNIT_PREFIX = "ON28";
		public static readonly string SUPPORTED_NEW_BOAT_UNIT_PREFIX = "BON28";
		public static readonly string SUPPORTED_NEW_PCB7_HAND_FIRMWARE_PREFIX1 = "UDI28-WON0";
		public static readonly string SUPPORTED_NEW_PCB7_HAND_FIRMWARE_PREFIX2 = "UDI28-WON7";
		public static readonly string SUPPORTED_NEW_PCB7_BOAT_FIRMWARE_PREFIX = "UDI28-BON0";
		public static readonly string SUPPORTED_NEW_PCB8_HAND_FIRMWARE_PREFIX = "UDI28-WON8";
		public static readonly string SUPPORTED_NEW_PCB8_BOAT_FIRMWARE_PREFIX = "UDI28-BON8";


		public static class Colors {
			/// <summary>
			/// Color.FromArgb takes alpha first, so each entry here passes 255 for fully opaque.
			/// </summary>
			public static Color C1_MainWindowBG = Color.FromArgb(255, 229, 229, 229);
			public static Color C2_White = Color.FromArgb(255, 255, 255, 255);
			public static Color C3_ListItemBG = Color.FromArgb(255, 249, 249, 249);
			public static Color C4_HeaderDarkBlueBG = Color.FromArgb(255, 62, 80, 126);
			public static Color C5_RegularText = Color.FromArgb(255, 51, 51, 51);
			public static Color C6_DisabledText = Color.FromArgb(255, 153, 153, 153);
			public static Color C7_ConnectedText = Color.FromArgb(255, 1, 143, 217);
			public static Color C8_DisconnectedText = Color.FromArgb(255, 228, 0, 0);
			public static Color C9_FooterLightBlueBG = Color.FromArgb(255, 158, 165, 184);
			public static Color C10_ListItemBorder = Color.FromArgb(255, 207, 207, 207);
			public static Color C11_BlueButtonBorder = Color.FromArgb(255, 49, 66, 105);
			public static Color C12_GrayButtonBorder = Color.FromArgb(255, 115, 124, 144);
		}

		/// <summary>
		/// Returns false for null but true for an empty string, since All over no characters
		/// succeeds; emptiness has to be checked separately.
		/// </summary>
		public static bool IsValidInput(string input) {
			return input != null && input.All(c => IsValidLetter(c));
		}

		public static bool IsValidLetter(char c) {
			// && binds tighter than ||, so each range pair is grouped as intended. char.IsNumber
			// also accepts non-ASCII numeric characters such as other scripts' digits, while
			// letters are limited to ASCII A-Z and a-z plus the space.
			return char.IsNumber(c) || c >= 'A' && c <= 'Z' || c >= 'a' && c <= 'z' || c == ' ';
		}

	}
}
