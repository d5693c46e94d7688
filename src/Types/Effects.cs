// The effect parameter framework types: the message a parameter handler takes, its parameter block and the effect memory.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1640)]
public partial struct CEffectMemory
{
}
public enum EDynaModSrc
{
	ControlChange37,
	DSRC_AF1,
	DSRC_AF2,
	DSRC_DDSP,
	DSRC_TE4,
	DSRC_TE5,
	DSRC_TE6,
	Frefd,
	MODSRC_BKSFX4,
	edmsMSGCLOCK,
	kDMOD_TEMPO,
}
public enum EParamFuncMessage
{
	ACT_WRITE,
	APF_Set_DynaMod,
	APF_Set_SubValue,
	EFpf_call,
	EFpf_disp,
	EPF_DISP,
	EPF_EXECUTE,
	EPF_FIX,
	EPF_READ,
	EP_ENG_MAINTE_1,
	EP_UPF_SET_FRQ,
	FloatToValue,
	FsToValue,
	GPM_ENTRY,
	GPM_GETSTRING,
	GetFsValue,
	MSG_CV2UDISP,
	MSG_VALCHG,
	PARAMFUNC_DATAWRITE,
	PFMSG_DISP,
	PFMSG_GETSTRING,
	PFMSG_PARAMSTORE,
	PFMSG_SETPARAMVALUE,
	PFM_DISPLAY_TO_VALUE,
	PFM_DSP2STR,
	PFM_IN,
	PFM_SET_VALUE,
	Prepare,
	STORE_VALUE,
	SetValue,
	UPCMD_GETTITLE,
	UPCMD_GET_ENVSTS,
	Update,
	ValueToText,
	eMsg_EP_CYCLIC_VALIDITY,
	eMsg_EP_WRITE,
	epfmDetailValue,
	epfmValue2String,
	iFP_VTFP,
	iFP_WRITE,
	paramValueIn,
	paramValueOut,
	pfmsgCONV,
	pfmsgINITIALIZE,
	pfmsgSTORE,
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
public partial struct UPFParam
{
}
