// Stand-in for the DSP transfer port of the keyboard's effect chip: the device is not here.
// It keeps the last word sent to each (block, address), so that what was sent can be seen.
using System.Collections.Generic;

internal partial class Module1
{
	internal static readonly Dictionary<long, int> DspPortWords = new Dictionary<long, int>();

	internal unsafe static void DspPortSend(int iBlock, int iOffset, int* words, int count)
	{
		for (int i = 0; i < count; i++)
		{
			DspPortWords[((long)iBlock << 32) | (uint)(iOffset + i)] = words[i];
		}
	}
}
