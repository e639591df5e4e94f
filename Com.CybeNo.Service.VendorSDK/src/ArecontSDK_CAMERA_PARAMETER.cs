/*
 * Defines camera parameter identifiers as plain integers: 73 members that cover every value from 0
 * to 72 with no gaps or repeats, declared from highest to lowest.
 */
using std;

namespace Com.CybeNo.Service.VendorSDK
{
	public enum ArecontSDK_CAMERA_PARAMETER
	{
		/// <summary>
		/// cpEND is the largest value, one above cpH264, so a loop from cpBRIGHTNESS while below
		/// cpEND visits each other member once.
		/// </summary>
		cpEND = 72,
		cpH264 = 71,
		cpSC_OPTO_INPUT = 70,
		cpSC_OUTPUT_LOW = 69,
		cpSC_OUTPUT_HIGH = 68,
		cpSC_ALWAYS_SEND = 67,
		cpSC_STROBE = 66,
		cpSC_ENABLED = 65,
		cpREPEAT_FROM_CAMERA = 64,
		cpTIMEOUT_ON_CAMERA = 63,
		cpSHORT_EXPOSURES = 62,
		cpHEIGHT = 61,
		cpWIDTH = 60,
		cpMS_QUAD_MODE = 59,
		cpMS_IS_ZOOMED = 58,
		cpMS_ONE_SHOT_ENABLE = 57,
		cpMS_ZOOM_WIN_ENABLE = 56,
		cpMS_FULL_RES_ENABLE = 55,
		cpMS_CHANNEL_ENABLE = 54,
		cpMS_NUMBER_OF_SENSOR = 53,
		cpMD_DETAIL = 52,
		cpMD_MATRIX = 51,
		cpMD_EXPLOSURE_SENSITIVITY = 50,
		cpMD_ZONE_SIZE = 49,
		cpMD_TOTAL_ZONES = 48,
		cpMD_LEVEL_THRESH = 47,
		cpMD_MODE = 46,
		cpMD_ENABLED = 45,
		cpREQUESTED_BLOCK_SIZE = 44,
		cpPER_CENT_IMAGE_RECTANGLE = 43,
		/// <summary>
		/// Values drop by one per member, so counting up from cpBRIGHTNESS gives each value;
		/// cpRESOLUTION is 43rd from the bottom, so 42.
		/// </summary>
		cpRESOLUTION = 42,
		cpQUALITY = 41,
		cpREQUEST_HEIGHT = 40,
		cpREQUEST_WIDTH = 39,
		cpREQUEST_TOP = 38,
		cpREQUEST_LEFT = 37,
		cpSENSOR_BLACK_WHITE_HEIGHT = 36,
		cpSENSOR_BLACK_WHITE_WIDTH = 35,
		cpSENSOR_BLACK_WHITE_TOP = 34,
		cpSENSOR_BLACK_WHITE_LEFT = 33,
		cpSENSOR_HEIGHT = 32,
		cpSENSOR_WIDTH = 31,
		cpSENSOR_TOP = 30,
		cpSENSOR_LEFT = 29,
		cpEXPOSURE_WINDOW_HEIGHT = 28,
		cpEXPOSURE_WINDOW_WIDTH = 27,
		cpEXPOSURE_WINDOW_TOP = 26,
		cpEXPOSURE_WINDOW_LEFT = 25,
		cpEXPOSURE_MODE = 24,
		cpDAY_NIGHT_TRIGGER_DAY = 23,
		cpDAY_NIGHT_TRIGGER_NIGHT = 22,
		cpDAY_NIGHT_MODE = 21,
		cpIRIS_REPOSITION_STABLE_PERIOD = 20,
		cpIRIS_REPOSITION_PERIOD = 19,
		cpIRIS_REPOSITION_F_STOPS_MIN = 18,
		cpIRIS_REPOSITION_F_STOPS = 17,
		cpIRIS_GAIN = 16,
		cpIRIS_SPEED = 15,
		cpIRIS_ENABLED = 14,
		cpROLL = 13,
		cpDOUBLESCAN = 12,
		cpQUALITY_ZOOM = 11,
		cpQUALITY_HALF = 10,
		cpQUALITY_FULL = 9,
		cpCAMERA_MODE = 8,
		cpLIGHTING = 7,
		cpILLUMINATION = 6,
		cpRED = 5,
		cpBLUE = 4,
		cpSHARPNESS = 3,
		cpSATURATION = 2,
		cpAUTO_EXPOSITION = 1,
		/// <summary>
		/// As 0, cpBRIGHTNESS is what a default or unset value of this enum reads as.
		/// </summary>
		cpBRIGHTNESS = 0
	}
}
