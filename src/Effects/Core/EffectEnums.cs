// Enumerations the effect handlers name: the dynamic-modulation DSP addresses of the multi
// effect, the index of a dynamic-modulation output, rotary mode-or-speed, and the kind of
// shelving EQ a pre-EQ handler writes.
public enum EDynaModAddr
{
	// Module1.AnalogModDelayAndFormant's avrp names these two words (iD_MB_WET = 19, iD_MB_WET_R = 20); no line gives
	// the word of any other name, so the others only keep their names apart.
	D_MB_WET = 19,
	D_MB_WET_R = 20,
	D_BS_LEV,
	D_CHO_DECAY,
	D_CH_BSOUT,
	D_CH_BSOUT_L,
	D_CH_BS_LEV,
	D_CLOCK_DIV3_RATE,
	D_CLOCK_DIV4_RATE,
	D_DCF_F,
	D_DCF_Q,
	D_DLY_FB,
	D_DLY_MIX,
	D_DLY_MIX_R,
	D_DLY_TIME,
	D_DLY_WET,
	D_FIRE_RATE,
	D_F_AMT,
	D_INS_OUT,
	D_INS_OUT_L,
	D_LINE_OUT,
	D_MB_OUT,
	D_MB_OUT_L,
	D_MB_OUT_R,
	D_MB_REV_MIX,
	D_MC_WET,
	D_MC_WET_R,
	D_MDL_OUT_INSERT,
	D_MDL_OUT_LINE,
	D_MDL_SIZE,
	D_MDL_SIZE_DECAY,
	D_OTA_AMT,
	D_RB_RESO,
	D_RB_RESO_R,
	D_RIGHT_DLYADD,
	D_RIGHT_DLYOUT,
	D_TAP,
	D_TAP_FB,
	D_THR_LVL,
}

public enum eDMOD_INDEX
{
	DMOD_ZERO,
	DMOD1,
}

public enum EModeOrSpeed
{
	Mode,
	Speed,
}

public enum eShelvingLEQType
{
	eShelvingLEQType_TwoBand,
	LEQ_2T = 0,
	EXCITER_PRE_LOW,
	CHORUS_FLANGER_PHASER_PRE_LOW,
}

public enum eShelvingHEQType
{
	eShelvingHEQType_TwoBand,
	HEQ_2T = 0,
	EXCITER_PRE_HIGH,
	CHORUS_FLANGER_PHASER_PRE_HIGH,
}
