// The stored parameter values of the effects, by effect part (pid) and parameter (sid), and
// the fallback parameter handler that stores a written value and turns a display text back
// into a value.
using System.Collections.Generic;

internal partial class Module1
{
	private static readonly Dictionary<int, int> lParamValues = new Dictionary<int, int>();

	private static int ParamKey(int pid, int sid)
	{
		return (pid << 16) | (sid & 0xffff);
	}

	/// <summary>
	/// The stored value of parameter sid of part pid; 0 if none was stored. The last two
	/// arguments are 0 at every call.
	/// </summary>
	internal static int gp_getparamvalue(int pid, int sid, int a, int b)
	{
		int value;
		return lParamValues.TryGetValue(ParamKey(pid, sid), out value) ? value : 0;
	}

	/// <summary>
	/// Stores the value without calling the parameter's handler.
	/// </summary>
	internal static void gp_directstorevalue(int pid, int sid, int value)
	{
		lParamValues[ParamKey(pid, sid)] = value;
	}

	/// <summary>
	/// Stores a value before the effect is set, so its handlers read it when it is.
	/// </summary>
	internal static void gp_prestorefxval(int pid, int sid, int value)
	{
		lParamValues[ParamKey(pid, sid)] = value;
	}

	internal static void gp_fxstoreforseteffect(int pid, int sid, int value)
	{
		lParamValues[ParamKey(pid, sid)] = value;
	}

	/// <summary>
	/// The fallback of every parameter handler. On the write message it stores the value (+8)
	/// as parameter +2 of part +0, after the handler has written its DSP words. On the text
	/// message it turns the text (+12) into a value, in whole units. On the value-to-show
	/// message it gives the value unchanged.
	/// </summary>
	internal unsafe static int auiy(EParamFuncMessage msg, UPFParam* pfp)
	{
		switch ((int)msg)
		{
			case 20:
				Module1.gp_directstorevalue(*(short*)pfp, *(short*)((byte*)pfp + 2), *(int*)((byte*)pfp + 8));
				return 0;
			case 31:
				return DrariVio.Librarian.Module1.zu_fsto1000i(*(sbyte**)((byte*)pfp + 12)) / 1000;
			case 21:
				return *(int*)((byte*)pfp + 8);
			default:
				return 0;
		}
	}

	internal unsafe static int xgp_procsimple(EParamFuncMessage msg, UPFParam* pfp)
	{
		return Module1.auiy(msg, pfp);
	}
}
