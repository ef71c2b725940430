using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
// ********* Begin Interface and Structure Definitions
#if false
public struct ES_CLEANING_OPTIONS
{
	public int CleaningTools;
	public int ClothColor;
	public int PersonalProtection;
	public bool PreCleaningCalibration;
	public bool PostCleaningCalibration;
	public bool PostCleaningXYStabilization;
	public bool PreCleanListingSummary;
	public bool PostCleanListingSummary;
}
#endif
// ********* End Interface and Structure Definitions
internal partial class Module1
{
	// FUNCTION ESSetupTransportLunarModuleWithSesnorRightHandCleaning***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing of an cold transport LHM with a right hand
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransportLunarModuleWithSesnorRightHandCleaning(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes at most 6 codes from the start of the buffer (frame, one tool step, three common
		// steps, optional suit step), so the caller's buffer must hold at least 6 shorts. The
		// return value is the count written, not an end index of a larger list.
		int QESSetupTransportLunarModuleWithSesnorRightHandCleaning = 0;
		// xx is both the next free slot and the running count, so every write must be followed by
		// exactly one increment or later steps overwrite earlier ones and the returned count is
		// wrong.
		int xx = 0;
		// frame for cleaning
		*((short*) (pswFrameInst + xx)) = 394;
		// 1 SYS_CLEAN_FRAME 
		xx += 1;
		// Cleaning Tools
		var withBlock = stUserSelections;
		// There is no default case: a CleaningTools value outside 0 to 2 writes no tool step, and
		// the sequence goes straight from the frame to the common wipes.
		switch (withBlock.CleaningTools)
		{
			// 0 means none or both hands and gets the two-handed step, unlike the right and left
			// cases, which each get a hand-specific code.
			case 0:
				// None/Both
				*((short*) (pswFrameInst + xx)) = 375;
				// 4. SYS_LTA4444
				xx += 1;
				break;
			case 1:
				// Right hand
				*((short*) (pswFrameInst + xx)) = 459;
				xx += 1;
				break;
			case 2:
				// Left hand
				*((short*) (pswFrameInst + xx)) = 460;
				xx += 1;
				break;
		}
		// Common frame 
		*((short*) (pswFrameInst + xx)) = 369;
		// 6. ROBOWIPELEFT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 370;
		// 8. ROBOWIPERIGHT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 373;
		// 11. THRUSTERPIXCLN
		xx += 1;
		// Space suit
		if (2 == stUserSelections.PersonalProtection)
		{
			*((short*) (pswFrameInst + xx)) = 461;
			xx += 1;
		}
		// Possible results are 5 or 6: 1 frame + 1 tool + 3 common = 5, plus 1 when
		// PersonalProtection is 2.
		QESSetupTransportLunarModuleWithSesnorRightHandCleaning = xx;
		return QESSetupTransportLunarModuleWithSesnorRightHandCleaning;
	}
	// FUNCTION ESSetupTransportLunarModuleNoSesnorCleaning***************************************/
	// Purpose: To setup transport without sensor and cloth for robotic clenaing
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransportLunarModuleNoSesnorCleaning(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always writes the same 5 codes and ignores every selection, so the returned count is
		// always 5.
		int QESSetupTransportLunarModuleNoSesnorCleaning = 0;
		int xx = 0;
		// Start
		*((short*) (pswFrameInst + xx)) = 723;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 724;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 725;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 726;
		xx += 1;
		// Goes dark
		*((short*) (pswFrameInst + xx)) = 727;
		xx += 1;
		// return out
		QESSetupTransportLunarModuleNoSesnorCleaning = xx;
		return QESSetupTransportLunarModuleNoSesnorCleaning;
	}
	// FUNCTION ESSetupLHMWithSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupLHMWithSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always writes 1 + 2 + 1 = 4 codes when CleaningTools is 0 to 2, and 2 when it is out of
		// range, because the tool switch has no default.
		int QESSetupLHMWithSensor = 0;
		int xx = 0;
		// Clean
		*((short*) (pswFrameInst + xx)) = 284;
		xx += 1;
		var withBlock = stUserSelections;
		// Each hand choice writes a pair of codes. Keep the pair together because the cloth step
		// that follows assumes both have been written.
		switch (withBlock.CleaningTools)
		{
			case 0:
				// None/Both
				// Wipe with both arms
				*((short*) (pswFrameInst + xx)) = 290;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 447;
				xx += 1;
				break;
			case 1:
				// Right Hand 
				// Wipe with right arm
				*((short*) (pswFrameInst + xx)) = 445;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 448;
				xx += 1;
				break;
			case 2:
				// Left Hand
				// Wipe with left arm
				*((short*) (pswFrameInst + xx)) = 446;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 449;
				xx += 1;
				break;
		}
		// Any ClothColor other than 1 or 2 falls through to white. An unset or corrupt value
		// therefore still yields a cloth step, and the count never drops to 2 from the cloth side.
		switch (stUserSelections.ClothColor)
		{
			case 2:
				// Blue
				*((short*) (pswFrameInst + xx)) = 293;
				// Add blue cloth
				xx += 1;
				break;
			case 1:
				// Yellow
				*((short*) (pswFrameInst + xx)) = 450;
				// Add yellow cloth
				xx += 1;
				break;
			default:
				// Assume white
				*((short*) (pswFrameInst + xx)) = 451;
				// Add white cloth
				xx += 1;
				break;
		}
		QESSetupLHMWithSensor = xx;
		return QESSetupLHMWithSensor;
	}
	// FUNCTION ESSetupHandHeldWithSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupHandHeldWithSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 1 + 2 + 2 = 5 codes, or 6 when PersonalProtection is 1. An out-of-range
		// CleaningTools drops the two-code block and gives 3 or 4.
		int QESSetupHandHeldWithSensor = 0;
		int xx = 0;
		// High-Z Handheld : return to face plate (move and stop)
		*((short*) (pswFrameInst + xx)) = 382;
		xx += 1;
		var withBlock = stUserSelections;
		// 0 and 2 share one branch, so left hand and none/both produce the same codes here. Only 1
		// selects the right-hand pair.
		switch (withBlock.CleaningTools)
		{
			case 0:
			case 2:
				// None/both/Left hand
				// ON-CONOP
				*((short*) (pswFrameInst + xx)) = 396;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 384;
				// High-Z Handheld : Start in front of face plate
				xx += 1;
				break;
			case 1:
				// Right hand
				// ON-CONOP
				*((short*) (pswFrameInst + xx)) = 462;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 463;
				// High-Z Handheld : Start in front of face plate
				xx += 1;
				break;
		}
		*((short*) (pswFrameInst + xx)) = 369;
		// 6. ROBOWIPELEFT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 370;
		// 8. ROBOWIPERIGHT125_190_0
		xx += 1;
		// Space suit
		if (1 == stUserSelections.PersonalProtection)
		{
			*((short*) (pswFrameInst + xx)) = 464;
			// OFF-CONOP
			xx += 1;
		}
		// Unlike the transport routine, the suit step here is keyed on PersonalProtection 1, not
		// 2, so the same selection can add a step in one routine and not in the other.
		QESSetupHandHeldWithSensor = xx;
		return QESSetupHandHeldWithSensor;
	}
	// FUNCTION ESSetupHandHeldWithOutSensor***************************************/
	// Purpose: To setup a brush for robotic clenaing
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupHandHeldWithOutSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes a single code regardless of selections and always returns 1.
		int QESSetupHandHeldWithOutSensor = 0;
		int xx = 0;
		// Clean X-Hair
		*((short*) (pswFrameInst + xx)) = 465;
		xx += 1;
		// return out
		QESSetupHandHeldWithOutSensor = xx;
		return QESSetupHandHeldWithOutSensor;
	}
	// FUNCTION ESSetupLSM3******************************************/
	// Purpose: To setup Left SM3 for norb
	// Inputs:      stUserSelections - Info from Genie about the cleaing facility
	// Outputs:     pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupLSM3(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// The longest sequence here: 1 start + 1 cloth + up to 3 hand steps + 7 fixed steps + up
		// to 3 optional steps + 1 final step = 16 codes at most. The caller's buffer must hold at
		// least that many.
		int QESSetupLSM3 = 0;
		int xx = 0;
		// This script sets up the clean X-hair on StartUd1
		*((short*) (pswFrameInst + xx)) = 267;
		// SYS_CLEAN_UD1
		xx += 1;
		// No default: a ClothColor outside 0 to 2 writes no cloth step, unlike the LHM routine,
		// which falls back to white.
		switch (stUserSelections.ClothColor)
		{
			case 0:
				// WHITE
				*((short*) (pswFrameInst + xx)) = 423;
				// SYS_UD1_WHITECLOTH
				xx += 1;
				break;
			case 1:
				// YELLOW
				*((short*) (pswFrameInst + xx)) = 422;
				// SYS_UD1_YELLOWCLOTH
				xx += 1;
				break;
			case 2:
				// BLUE
				*((short*) (pswFrameInst + xx)) = 388;
				// SIM_SM_SYS_UD1_BLUECLOTH
				xx += 1;
				break;
		}
		// The two hand tests are independent, not an if/else. 0 writes only the left pair, 1
		// writes only the right step, and 2 writes both the left pair and the right step (3
		// codes).
		if (0 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			// Left hand
			*((short*) (pswFrameInst + xx)) = 389;
			// SYS_UD1_CLEANLEFTHAND
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 390;
			// SYS_UD1_LEFTHANDCONTACT
			xx += 1;
		}
		// Because CleaningTools 2 also satisfies the earlier test, this block runs after the
		// left-hand codes whenever 2 is chosen, so left is always emitted before right.
		if (1 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			// Right hand
			*((short*) (pswFrameInst + xx)) = 428;
			// SYS_UD1_CLEANRIGHTHAND
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 391;
		// SYS_UD1_DECFORCEDARKHOME
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 397;
		// SYS_UD1_LIFTOFF
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 298;
		// *SYS_MISC_NX_OPTICS
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 299;
		// *SYS_MISC_MNXL_DOWN
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 426;
		// *SYS_MISC_UD1_X2CLEAN
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 427;
		// *SYS_MISC_UD1_Y15CLEAN
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 517;
		// initialize Ud1 Transition Z OFFSET
		xx += 1;
		// Spacesuit
		if (2 == stUserSelections.PersonalProtection || 1 == stUserSelections.PersonalProtection)
		{
			// Non-zero
			*((short*) (pswFrameInst + xx)) = 429;
			// SYS_UD1_FLATBEDARMS
			xx += 1;
		}
		// Dual robot
		if (1 == stUserSelections.PersonalProtection)
		{
			// Space suit
			*((short*) (pswFrameInst + xx)) = 430;
			// SYS_UD1_TRANSITIONARMS
			xx += 1;
		}
		// Do this last
		if (stUserSelections.PostCleaningCalibration)
		{
			*((short*) (pswFrameInst + xx)) = 431;
			// SYS_UD1_ACCEPTJUMP
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 491;
		// OPENDS - must be the last action
		xx += 1;
		// The count ranges from 10 (out-of-range tools and cloth, no protection, no calibration)
		// to 16. Example: cloth 0, tools 2, protection 1, calibration on gives 1+1+3+7+1+1+1+1 =
		// 16.
		QESSetupLSM3 = xx;
		return QESSetupLSM3;
	}
	// FUNCTION ESSetupRSM3******************************************/
	// Purpose: To setup Right SM3 for norb
	// Inputs:      stUserSelections - Info from Genie about the cleaing facility
	// Outputs:     pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupRSM3(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores CleaningTools and ClothColor. Writes 6 codes, or 7 when PersonalProtection is 1.
		int QESSetupRSM3 = 0;
		int xx = 0;
		// +++ LETS ALWAYS OPEN THE DS MANUALLY AT END OF STARTUD2 OR STARTUD3 !
		// Setting up the Flatbed
		*((short*) (pswFrameInst + xx)) = 432;
		// SYS_UD2_SETUPFLATBED
		xx += 1;
		// Spacesuit
		if (1 == stUserSelections.PersonalProtection)
		{
			// Dual robot
			*((short*) (pswFrameInst + xx)) = 433;
			// SYS_UD2_ARMSATZERO
			xx += 1;
		}
		// Descend to start clean
		*((short*) (pswFrameInst + xx)) = 434;
		// SYS_UD2_BEGINCLEAN
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 435;
		// SYS_UD2_CLEANING
		xx += 1;
		// Get ready for LHM setup prior hand off
		*((short*) (pswFrameInst + xx)) = 436;
		// SYS_UD2_RETURNTOLM
		xx += 1;
		// Start clean at pos X
		*((short*) (pswFrameInst + xx)) = 437;
		// SYS_UD2_START_POSX
		xx += 1;
		// Clean at neg X
		*((short*) (pswFrameInst + xx)) = 438;
		// SYS_UD2_END_NEGX
		xx += 1;
		// Possible results are 6 or 7. The arm-zeroing step, when present, always sits between
		// flatbed setup and the descent.
		QESSetupRSM3 = xx;
		return QESSetupRSM3;
	}
	// FUNCTION ESSetupTransferLightWithSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferLightWithSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 5 fixed codes, a hand pair, and 3 fixed codes, 10 in all, or 8 if CleaningTools
		// is out of range.
		int QESSetupTransferLightWithSensor = 0;
		int xx = 0;
		// Clear Travel Lock
		*((short*) (pswFrameInst + xx)) = 300;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 764;
		// (Test only)
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 398;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 302;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 303;
		xx += 1;
		var withBlock = stUserSelections;
		// Left hand (2) emits the same pair as both hands (0). Only right hand (1) has its own
		// pair.
		switch (withBlock.CleaningTools)
		{
			case 0:
				// both hands
				*((short*) (pswFrameInst + xx)) = 385;
				//(forear tlm and bothhand)
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 386;
				xx += 1;
				break;
			case 1:
				// Right hand
				*((short*) (pswFrameInst + xx)) = 439;
				//(forear tlm and bothhand)
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 440;
				xx += 1;
				break;
			case 2:
				// Left hand
				*((short*) (pswFrameInst + xx)) = 385;
				//(forear tlm and bothhand)
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 386;
				xx += 1;
				break;
		}
		*((short*) (pswFrameInst + xx)) = 304;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 305;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		xx += 1;
		// 5 + 2 + 3 = 10 in the normal case.
		QESSetupTransferLightWithSensor = xx;
		return QESSetupTransferLightWithSensor;
	}
	// FUNCTION ESSetupTransferLightNoSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferLightNoSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Fixed 4-code sequence ending with the arm-extend code 259, which several transfer
		// routines also end with.
		int QESSetupTransferLightNoSensor = 0;
		int xx = 0;
		// Clear Travel Lock
		*((short*) (pswFrameInst + xx)) = 256;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 257;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 258;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		//SYS_MISC_ARMEXT
		xx += 1;
		QESSetupTransferLightNoSensor = xx;
		return QESSetupTransferLightNoSensor;
	}
	// FUNCTION ESSetupTransferLightNoSensorWithManualWipe***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferLightNoSensorWithManualWipe(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Same shape as the plain no-sensor routine but with its own first three codes. It still
		// always returns 4.
		int QESSetupTransferLightNoSensorWithManualWipe = 0;
		int xx = 0;
		// Clear Travel Lock
		*((short*) (pswFrameInst + xx)) = 260;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 261;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 262;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		//SYS_MISC_ARMEXT
		xx += 1;
		QESSetupTransferLightNoSensorWithManualWipe = xx;
		return QESSetupTransferLightNoSensorWithManualWipe;
	}
	// FUNCTION ESSetupTransferLightNoSensorManual***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferLightNoSensorManual(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Shares its first and third codes with the plain no-sensor routine and differs only in
		// the middle clean step. Always returns 4.
		int QESSetupTransferLightNoSensorManual = 0;
		int xx = 0;
		// Clear Travel Lock
		*((short*) (pswFrameInst + xx)) = 256;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 421;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 258;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		//SYS_MISC_ARMEXT
		xx += 1;
		QESSetupTransferLightNoSensorManual = xx;
		return QESSetupTransferLightNoSensorManual;
	}
	// FUNCTION ESSetupTransferDarkNoSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferDarkNoSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 3 and ends with the shared arm-extend code.
		int QESSetupTransferDarkNoSensor = 0;
		int xx = 0;
		// Clear Travel Lock
		*((short*) (pswFrameInst + xx)) = 263;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 264;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		//SYS_MISC_ARMEXT
		xx += 1;
		QESSetupTransferDarkNoSensor = xx;
		return QESSetupTransferDarkNoSensor;
	}
	// FUNCTION ESSetupTransferDarkWithSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferDarkWithSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always writes 6 codes. The trigger-scheme switch precedes the last clean step and the
		// arm extend.
		int QESSetupTransferDarkWithSensor = 0;
		int xx = 0;
		// Clear Travel Lock
		*((short*) (pswFrameInst + xx)) = 307;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 308;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 309;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 765;
		// (debug)
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 213;
		// switch trigger schemes
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 310;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		//SYS_MISC_ARMEXT
		xx += 1;
		QESSetupTransferDarkWithSensor = xx;
		return QESSetupTransferDarkWithSensor;
	}
	// FUNCTION ESSetupTransferDarkManual***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferDarkManual(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 3.
		int QESSetupTransferDarkManual = 0;
		int xx = 0;
		// Discard
		*((short*) (pswFrameInst + xx)) = 441;
		xx += 1;
		// Clean
		*((short*) (pswFrameInst + xx)) = 442;
		xx += 1;
		// Extend arms
		*((short*) (pswFrameInst + xx)) = 259;
		//SYS_MISC_ARMEXT
		xx += 1;
		QESSetupTransferDarkManual = xx;
		return QESSetupTransferDarkManual;
	}
	// FUNCTION ESSetupTransferFromOFAtoLight***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferFromOFAtoLight(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 3 fixed codes, one hand-specific transfer code, and 2 fixed codes: 6 in all, or 5
		// for an out-of-range CleaningTools.
		int QESSetupTransferFromOFAtoLight = 0;
		int xx = 0;
		*((short*) (pswFrameInst + xx)) = 306;
		// Y txfr
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 219;
		// Switch to Base
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 280;
		// Set velocity
		xx += 1;
		var withBlock = stUserSelections;
		switch (withBlock.CleaningTools)
		{
			case 0:
				// both hands
				*((short*) (pswFrameInst + xx)) = 301;
				xx += 1;
				// To Light
				break;
			case 1:
				// Right hand
				*((short*) (pswFrameInst + xx)) = 443;
				xx += 1;
				// To Light
				break;
			case 2:
				// Left hand
				*((short*) (pswFrameInst + xx)) = 444;
				xx += 1;
				// To Light
				break;
		}
		*((short*) (pswFrameInst + xx)) = 297;
		// Back to Dock
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 373;
		// DescArmWaitForOKCmd
		xx += 1;
		// The final code 373 is the same value used as the last common step in the transport and
		// defence plate routines.
		QESSetupTransferFromOFAtoLight = xx;
		return QESSetupTransferFromOFAtoLight;
	}
	// FUNCTION ESSetupTransferFromLightToOFApEHT***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTransferFromLightToOFApEHT(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores all selections and always returns 5.
		int QESSetupTransferFromLightToOFApEHT = 0;
		int xx = 0;
		// LIFT ARM
		*((short*) (pswFrameInst + xx)) = 272;
		// Z txfr
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 273;
		// Forward spt
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 274;
		// DWN arm
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 275;
		// Make light electric
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 278;
		xx += 1;
		QESSetupTransferFromLightToOFApEHT = xx;
		return QESSetupTransferFromLightToOFApEHT;
	}
	// FUNCTION ESSetupDefencePlate***************************************/
	// Purpose: To setup a sensor and cloth for an ed defence plate
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupDefencePlate(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 1 start code, an optional force-stop, 4 hand-specific codes and 1 closing code: 6
		// or 7 in all, or 2 or 3 when CleaningTools is out of range.
		int QESSetupDefencePlate = 0;
		int xx = 0;
		// START
		*((short*) (pswFrameInst + xx)) = 376;
		xx += 1;
		// Here the optional step comes before the hand steps, unlike the transport routine, which
		// appends its suit step at the end.
		if (stUserSelections.PersonalProtection == 2)
		{
			//Space suit
			*((short*) (pswFrameInst + xx)) = 452;
			// FORCESTOP
			xx += 1;
		}
		var withBlock = stUserSelections;
		switch (withBlock.CleaningTools)
		{
			// Each hand choice writes exactly 4 codes, so the count does not depend on which hand
			// is chosen.
			case 0:
				// Both hands
				*((short*) (pswFrameInst + xx)) = 377;
				// 13
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 378;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 288;
				// 14
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 285;
				// 15
				xx += 1;
				break;
			// Right and left share the two middle codes and differ only in their first and last
			// codes.
			case 1:
				// Right hand
				*((short*) (pswFrameInst + xx)) = 453;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 455;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 456;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 457;
				xx += 1;
				break;
			case 2:
				// Left hand
				*((short*) (pswFrameInst + xx)) = 454;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 455;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 456;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 458;
				xx += 1;
				break;
		}
		*((short*) (pswFrameInst + xx)) = 373;
		// 11. THRUSTERPIXCLN
		xx += 1;
		// Example: protection 2, tools 1 gives 1+1+4+1 = 7.
		QESSetupDefencePlate = xx;
		return QESSetupDefencePlate;
	}
	// FUNCTION ESSetupForearCamorMOPs***************************************/
	// Purpose: To setup a sensor and cloth for Forear camera and Mops
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupForearCamorMOPs(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores selections and always returns 5. Precalibration comes before the home-zero step,
		// which comes before the forearm calibration.
		int QESSetupForearCamorMOPs = 0;
		int xx = 0;
		// Precal and cal forearms - camera and mops
		*((short*) (pswFrameInst + xx)) = 713;
		// Move to P-Cal 
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 268;
		// P-Cal forearms
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 277;
		// Home zero
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 714;
		// Move to forearm cal
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 715;
		// Cal forearms
		xx += 1;
		QESSetupForearCamorMOPs = xx;
		return QESSetupForearCamorMOPs;
	}
	// FUNCTION ESSetupHullVis***************************************/
	// Purpose: To setup a sensor and cloth for Hull Vis
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupHullVis(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 2.
		int QESSetupHullVis = 0;
		int xx = 0;
		// Precal and cal forearms - camera and mops
		*((short*) (pswFrameInst + xx)) = 768;
		// hull vis precal
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 294;
		// hull vis precal
		xx += 1;
		QESSetupHullVis = xx;
		return QESSetupHullVis;
	}
	// FUNCTION ESSetupGammaKnifeCollimator***************************************/
	// Purpose: To setup a sensor and cloth for an Gamma Knife collimator
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupGammaKnifeCollimator(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 2.
		int QESSetupGammaKnifeCollimator = 0;
		int xx = 0;
		// Gamma knife collimator
		*((short*) (pswFrameInst + xx)) = 769;
		// hull vis precal
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 393;
		// hull vis precal
		xx += 1;
		QESSetupGammaKnifeCollimator = xx;
		return QESSetupGammaKnifeCollimator;
	}
	// FUNCTION ESSetupE3A1Lighting***************************************/
	// Purpose: To setup a sensor and cloth for an E3 A1
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupE3A1Lighting(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 3, ending with the shared arm-extend code.
		int QESSetupE3A1Lighting = 0;
		int xx = 0;
		// Tool J. Start on left
		*((short*) (pswFrameInst + xx)) = 358;
		// 28
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 359;
		// 29
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 259;
		// 43
		xx += 1;
		QESSetupE3A1Lighting = xx;
		return QESSetupE3A1Lighting;
	}
	// FUNCTION ESSetupLMSRMSTool***************************************/
	// Purpose: To setup a sensor and cloth for LMS RMS Tool
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupLMSRMSTool(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 3, ending with the shared arm-extend code.
		int QESSetupLMSRMSTool = 0;
		int xx = 0;
		// Tool J. Start on left
		*((short*) (pswFrameInst + xx)) = 360;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 361;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 259;
		// 43
		xx += 1;
		QESSetupLMSRMSTool = xx;
		return QESSetupLMSRMSTool;
	}
	// FUNCTION ESSetupLHMWithoutSensor***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM without sesnor
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupLHMWithoutSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes exactly the same codes in the same order as the right-hand transport routine, so
		// both return 5 or 6 for the same selections.
		int QESSetupLHMWithoutSensor = 0;
		int xx = 0;
		// Clean
		*((short*) (pswFrameInst + xx)) = 394;
		// 1 SYS_CLEAN_FRAME
		xx += 1;
		var withBlock = stUserSelections;
		switch (withBlock.CleaningTools)
		{
			case 0:
				// None/Both
				*((short*) (pswFrameInst + xx)) = 375;
				// 4. SYS_LTA4444
				xx += 1;
				break;
			case 1:
				// Right hand
				*((short*) (pswFrameInst + xx)) = 459;
				xx += 1;
				break;
			case 2:
				// Left hand
				*((short*) (pswFrameInst + xx)) = 460;
				xx += 1;
				break;
		}
		// Common frame 
		*((short*) (pswFrameInst + xx)) = 369;
		// 6. ROBOWIPELEFT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 370;
		// 8. ROBOWIPERIGHT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 373;
		// 11. THRUSTERPIXCLN
		xx += 1;
		// Space suit
		if (2 == stUserSelections.PersonalProtection)
		{
			*((short*) (pswFrameInst + xx)) = 461;
			xx += 1;
		}
		QESSetupLHMWithoutSensor = xx;
		return QESSetupLHMWithoutSensor;
	}
	// FUNCTION ESSetupLunarModuleStartNoSensor***************************************/
	// Purpose: To setup the lunar module start sequence without sensor
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupLunarModuleStartNoSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes the same 5 fixed codes as the no-sensor transport routine and always returns 5.
		int QESSetupLunarModuleStartNoSensor = 0;
		int xx = 0;
		// Start
		*((short*) (pswFrameInst + xx)) = 723;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 724;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 725;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 726;
		xx += 1;
		// Goes dark
		*((short*) (pswFrameInst + xx)) = 727;
		xx += 1;
		QESSetupLunarModuleStartNoSensor = xx;
		return QESSetupLunarModuleStartNoSensor;
	}
	// FUNCTION ESSetupLHMWithSensorDefaultCloth***************************************/
	// Purpose: To setup sensor and cloth for robotic clenaing on LHM, white cloth unless another is chosen
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupLHMWithSensorDefaultCloth(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Same output as the LHM-with-sensor routine: any ClothColor other than 1 or 2 is treated
		// as white, so a cloth step is always written.
		int QESSetupLHMWithSensorDefaultCloth = 0;
		int xx = 0;
		// Clean
		*((short*) (pswFrameInst + xx)) = 284;
		xx += 1;
		switch (stUserSelections.CleaningTools)
		{
			case 0:
				// Wipe with both arms
				*((short*) (pswFrameInst + xx)) = 290;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 447;
				xx += 1;
				break;
			case 1:
				// Wipe with right arm
				*((short*) (pswFrameInst + xx)) = 445;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 448;
				xx += 1;
				break;
			case 2:
				// Wipe with left arm
				*((short*) (pswFrameInst + xx)) = 446;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 449;
				xx += 1;
				break;
		}
		// The else branch catches every value except 1 and 2, including negatives, so no input
		// skips the cloth code.
		if (stUserSelections.ClothColor == 2)
		{
			// Add blue cloth
			*((short*) (pswFrameInst + xx)) = 293;
			xx += 1;
		}
		else if (stUserSelections.ClothColor == 1)
		{
			// Add yellow cloth
			*((short*) (pswFrameInst + xx)) = 450;
			xx += 1;
		}
		else
		{
			// Add white cloth
			*((short*) (pswFrameInst + xx)) = 451;
			xx += 1;
		}
		QESSetupLHMWithSensorDefaultCloth = xx;
		return QESSetupLHMWithSensorDefaultCloth;
	}
	// FUNCTION ESSetupOFAWithSensor***************************************/
	// Purpose: To setup Ofa with sensor and cloth for robotic clenaing
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupOFAWithSensor(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 2 fixed codes, a hand pair and a cloth code: 5 in all. Out-of-range tool or cloth
		// values each drop their part and give 3 or 4.
		int QESSetupOFAWithSensor = 0;
		int xx = 0;
		// Clean
		*((short*) (pswFrameInst + xx)) = 284;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 295;
		// Free xhair only
		xx += 1;
		var withBlock = stUserSelections;
		switch (withBlock.CleaningTools)
		{
			case 0:
				// None/Both
				// Wipe both arms
				*((short*) (pswFrameInst + xx)) = 290;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 447;
				xx += 1;
				break;
			case 1:
				// Right hand
				*((short*) (pswFrameInst + xx)) = 445;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 448;
				xx += 1;
				break;
			case 2:
				// Left hand
				*((short*) (pswFrameInst + xx)) = 446;
				xx += 1;
				*((short*) (pswFrameInst + xx)) = 449;
				xx += 1;
				break;
		}
		// No default: unlike the LHM routines, an unknown ClothColor writes no cloth step here.
		switch (stUserSelections.ClothColor)
		{
			case 0:
				// WHITE
				*((short*) (pswFrameInst + xx)) = 451;
				xx += 1;
				break;
			case 1:
				// YELLOW
				*((short*) (pswFrameInst + xx)) = 450;
				xx += 1;
				break;
			case 2:
				// BLUE
				*((short*) (pswFrameInst + xx)) = 293;
				xx += 1;
				break;
		}
		QESSetupOFAWithSensor = xx;
		return QESSetupOFAWithSensor;
	}
	// FUNCTION ESSetupOFAWithOut***************************************/
	// Purpose: To setup Ofa without sensor and cloth for robotic clenaing
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupOFAWithOut(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always writes 5 codes: an if/else replaces the switch, so every CleaningTools value
		// other than 0 and 2, including out-of-range ones, takes the right-hand pair.
		int QESSetupOFAWithOut = 0;
		int xx = 0;
		// High-Z on in front of face plate
		*((short*) (pswFrameInst + xx)) = 382;
		xx += 1;
		if (0 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			// None/both/Left hand
			// ON-CONOP
			*((short*) (pswFrameInst + xx)) = 396;
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 384;
			// High-Z Handheld : Start in front of face plate
			xx += 1;
		}
		else
		{
			// ON-CONOP
			*((short*) (pswFrameInst + xx)) = 462;
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 463;
			// High-Z Handheld : Start in front of face plate
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 369;
		// 6. ROBOWIPELEFT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 370;
		// 8. ROBOWIPERIGHT125_190_0
		xx += 1;
		QESSetupOFAWithOut = xx;
		return QESSetupOFAWithOut;
	}
	// FUNCTION ESSetupTeflonShellBrush***************************************/
	// Purpose: To setup brush and cloth for teflon and shell cleaing brush
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupTeflonShellBrush(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 5 codes, or 6 when PersonalProtection is 1. The last code is 424 with post-clean
		// calibration and the arm-extend 259 without, so exactly one of the two always ends the
		// sequence.
		int QESSetupTeflonShellBrush = 0;
		int xx = 0;
		// High-Z on in front of face plate
		*((short*) (pswFrameInst + xx)) = 311;
		xx += 1;
		if (1 == stUserSelections.PersonalProtection)
		{
			// OFF-CONOP 
			*((short*) (pswFrameInst + xx)) = 464;
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 312;
		// Back to pre-dock
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 313;
		// Back to dock
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 425;
		// Lourves
		xx += 1;
		// The calibration code takes the place of the arm extend rather than being added before
		// it, so the count does not change with this flag.
		if (stUserSelections.PostCleaningCalibration)
		{
			*((short*) (pswFrameInst + xx)) = 424;
			xx += 1;
		}
		else
		{
			*((short*) (pswFrameInst + xx)) = 259;
			xx += 1;
		}
		QESSetupTeflonShellBrush = xx;
		return QESSetupTeflonShellBrush;
	}
	// FUNCTION ESSetupOFAWithMultiBrush***************************************/
	// Purpose: To setup sensor and cloth for multi brush
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupOFAWithMultiBrush(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Same opening as the left SM3 routine, but without the dark-home step, the Z offset and
		// the final step. At most 1+1+3+5+2 = 12 codes.
		int QESSetupOFAWithMultiBrush = 0;
		int xx = 0;
		//Setup OFA for all brush clean
		// Begin: Sets up the clean X-hair on StartUd1
		*((short*) (pswFrameInst + xx)) = 267;
		// SYS_CLEAN_UD1
		xx += 1;
		switch (stUserSelections.ClothColor)
		{
			case 0:
				// WHITE
				*((short*) (pswFrameInst + xx)) = 423;
				// SYS_UD1_WHITECLOTH
				xx += 1;
				break;
			case 1:
				// YELLOW
				*((short*) (pswFrameInst + xx)) = 422;
				// SYS_UD1_YELLOWCLOTH
				xx += 1;
				break;
			case 2:
				// BLUE
				*((short*) (pswFrameInst + xx)) = 388;
				// SIM_SM_SYS_UD1_BLUECLOTH
				xx += 1;
				break;
		}
		// As in the left SM3 routine, CleaningTools 2 satisfies both tests and emits the left pair
		// followed by the right step.
		if (0 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			// Left hand
			*((short*) (pswFrameInst + xx)) = 389;
			// SYS_UD1_CLEANLEFTHAND
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 390;
			// SYS_UD1_LEFTHANDCONTACT
			xx += 1;
		}
		if (1 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			// Right hand
			*((short*) (pswFrameInst + xx)) = 428;
			// SYS_UD1_CLEANRIGHTHAND
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 397;
		// SYS_UD1_LIFTOFF
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 298;
		// *SYS_MISC_NX_OPTICS
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 299;
		// *SYS_MISC_MNXL_DOWN
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 426;
		// *SYS_MISC_UD1_X2CLEAN
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 427;
		// *SYS_MISC_UD1_Y15CLEAN
		xx += 1;
		// Space suit
		if (1 == stUserSelections.PersonalProtection)
		{
			*((short*) (pswFrameInst + xx)) = 429;
			// SYS_UD1_FLATBEDARMS
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 430;
			// SYS_UD1_TRANSITIONARMS
			xx += 1;
		}
		// Both suit steps depend only on PersonalProtection 1 here. The left SM3 routine also
		// writes the first of them for value 2.
		QESSetupOFAWithMultiBrush = xx;
		return QESSetupOFAWithMultiBrush;
	}
	// FUNCTION ESSetupSM3MutliBrush***************************************/
	// Purpose: To setup SM3 for Brush cleaning norb
	// Inputs:      stUserSelections - Info from Genie about the cleaing facility
	// Outputs:     pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupSM3MutliBrush(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 4 codes, or 5 when PersonalProtection is 1. The same opening as the right SM3
		// routine, without its last two position steps.
		int QESSetupSM3MutliBrush = 0;
		int xx = 0;
		// Setting up the Flatbed
		*((short*) (pswFrameInst + xx)) = 432;
		xx += 1;
		// Spacesuit
		if (1 == stUserSelections.PersonalProtection)
		{
			*((short*) (pswFrameInst + xx)) = 433;
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 434;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 435;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 436;
		xx += 1;
		QESSetupSM3MutliBrush = xx;
		return QESSetupSM3MutliBrush;
	}
	// FUNCTION ESSetupFrame475***************************************/
	// Purpose: To add the single step 475
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupFrame475(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores selections and always returns 1.
		int QESSetupFrame475 = 0;
		int xx = 0;
		*((short*) (pswFrameInst + xx)) = 475;
		xx += 1;
		QESSetupFrame475 = xx;
		return QESSetupFrame475;
	}
	// FUNCTION ESSetupFrame469***************************************/
	// Purpose: To add the single step 469
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupFrame469(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores selections and always returns 1.
		int QESSetupFrame469 = 0;
		int xx = 0;
		*((short*) (pswFrameInst + xx)) = 469;
		xx += 1;
		QESSetupFrame469 = xx;
		return QESSetupFrame469;
	}
	// FUNCTION ESSetupOFAWithOutHandHeld***************************************/
	// Purpose: To setup Ofa without sensor for hand held robotic clenaing
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupOFAWithOutHandHeld(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Identical codes and branching to the OFA-without routine: always 5 codes, with every
		// CleaningTools value other than 0 and 2 taking the right-hand pair.
		int QESSetupOFAWithOutHandHeld = 0;
		int xx = 0;
		// High-Z on in front of face plate
		*((short*) (pswFrameInst + xx)) = 382;
		xx += 1;
		if (0 == stUserSelections.CleaningTools || 2 == stUserSelections.CleaningTools)
		{
			// ON-CONOP
			*((short*) (pswFrameInst + xx)) = 396;
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 384;
			xx += 1;
		}
		else
		{
			// ON-CONOP
			*((short*) (pswFrameInst + xx)) = 462;
			xx += 1;
			*((short*) (pswFrameInst + xx)) = 463;
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 369;
		// 6. ROBOWIPELEFT125_190_0
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 370;
		// 8. ROBOWIPERIGHT125_190_0
		xx += 1;
		QESSetupOFAWithOutHandHeld = xx;
		return QESSetupOFAWithOutHandHeld;
	}
	// FUNCTION ESSetupBrushReturnToDock***************************************/
	// Purpose: To setup the brush return sequence back to the dock
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupBrushReturnToDock(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Writes 5 codes, or 6 when PersonalProtection is 1. The optional step sits before the
		// louvre step, and the arm extend is always last.
		int QESSetupBrushReturnToDock = 0;
		int xx = 0;
		*((short*) (pswFrameInst + xx)) = 468;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 467;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 296;
		xx += 1;
		if (1 == stUserSelections.PersonalProtection)
		{
			// OFF-CONOP
			*((short*) (pswFrameInst + xx)) = 464;
			xx += 1;
		}
		*((short*) (pswFrameInst + xx)) = 425;
		// Lourves
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 259;
		xx += 1;
		QESSetupBrushReturnToDock = xx;
		return QESSetupBrushReturnToDock;
	}
	// FUNCTION ESSetupAWSet3a***************************************/
	// Purpose: To setup AW set 3a for with ROV
	// Inputs:      stUserSelections - Info from Genie about the cleaing facility
	// Outputs:     pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupAWSet3a(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores selections and always returns 4. The codes run consecutively from 334 to 337.
		int QESSetupAWSet3a = 0;
		int xx = 0;
		*((short*) (pswFrameInst + xx)) = 334;
		// /p3 Clean seq J
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 335;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 336;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 337;
		// /p3 Clean seq H
		xx += 1;
		QESSetupAWSet3a = xx;
		return QESSetupAWSet3a;
	}
	// FUNCTION ESSetupAWSet3b***************************************/
	// Purpose: To setup AW set 3b for with ROV
	// Inputs:      stUserSelections - Info from Genie about the cleaing facility
	// Outputs:     pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupAWSet3b(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Ignores selections and always returns 5. The codes run consecutively from 338 to 342.
		int QESSetupAWSet3b = 0;
		int xx = 0;
		*((short*) (pswFrameInst + xx)) = 338;
		// 14. SYS_Flecht_Synsor_Cleaning_IN_A
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 339;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 340;
		// 0. NECKLIFTESEX
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 341;
		// 1. NECKLIFTDOWNEX
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 342;
		// 3. NECKPANLEFTEX
		xx += 1;
		QESSetupAWSet3b = xx;
		return QESSetupAWSet3b;
	}
	// FUNCTION ESSetupECSetup***************************************/
	// Purpose: To setup a sensor and cloth for EC js set up
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupECSetup(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 4. It shares its first code 575 with the EC clean routine, so a sequence
		// from either one starts the same way.
		int QESSetupECSetup = 0;
		int xx = 0;
		// EC setup
		*((short*) (pswFrameInst + xx)) = 575;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 493;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 576;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 577;
		xx += 1;
		QESSetupECSetup = xx;
		return QESSetupECSetup;
	}
	// FUNCTION ESSetupECClean***************************************/
	// Purpose: To setup a sensor and cloth for EC Clean Up
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupECClean(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 5 and starts with the same 575 as the EC setup routine.
		int QESSetupECClean = 0;
		int xx = 0;
		// EC Clean
		*((short*) (pswFrameInst + xx)) = 575;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 494;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 578;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 579;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 580;
		xx += 1;
		QESSetupECClean = xx;
		return QESSetupECClean;
	}
	// FUNCTION ESSetupFindMarkerClean***************************************/
	// Purpose: To setup a C-alligned marker by find feature //only in truss 
	// Inputs: stUserSelections - Info from Genie about the cleaing facility
	// Outputs: pswFrame - is the set of steps needed to design a frame
	//*********************************************************************************************************
	internal static unsafe int ESSetupFindMarkerClean(ES_CLEANING_OPTIONS stUserSelections, short* pswFrameInst)
	{
		// Always returns 4. The third code 277 is the same home-zero step used in the forearm
		// calibration sequence.
		int QESSetupFindMarkerClean = 0;
		int xx = 0;
		// find marker and clean
		*((short*) (pswFrameInst + xx)) = 492;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 495;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 277;
		xx += 1;
		*((short*) (pswFrameInst + xx)) = 496;
		xx += 1;
		QESSetupFindMarkerClean = xx;
		return QESSetupFindMarkerClean;
	}
}
