using DrariVio.Omega.SysEx;

// Recognizer tree walk. A tree node keeps its first child node at +8 (siblings chained at
// +4), its first leaf at +12 (siblings chained at +4), the child index at +36 and its field
// at +40; a leaf keeps its message at +8. The tree keeps the message being added at +12, the
// current node at +16, the leaf reached at +20, and the last conflict at +24 (field) and
// +28 (1 when it was at leaf level).
internal partial class Module1
{
	/// <summary>
	/// The child node of iNode whose field is pField, or 0.
	/// </summary>
	internal static unsafe int arxe(int iNode, IFieldDescriptor* pField)
	{
		for (byte* child = *(byte**)((byte*)iNode + 8); child != null; child = *(byte**)(child + 4))
		{
			if (*(IFieldDescriptor**)(child + 40) == pField)
			{
				return (int)child;
			}
		}
		return 0;
	}

	/// <summary>
	/// The leaf of iNode for message iMsg whose field is pField, or 0.
	/// </summary>
	internal static unsafe int arxf(int iNode, IFieldDescriptor* pField, int iMsg)
	{
		if (*(IFieldDescriptor**)((byte*)iNode + 40) != pField && *(int*)((byte*)iNode + 40) != 0)
		{
			return 0;
		}
		for (byte* leaf = *(byte**)((byte*)iNode + 12); leaf != null; leaf = *(byte**)(leaf + 4))
		{
			if (*(int*)(leaf + 8) == iMsg)
			{
				return (int)leaf;
			}
		}
		return 0;
	}

	/// <summary>
	/// Records where the walk for a message missed: the field, and whether at leaf level.
	/// </summary>
	internal static unsafe void aryg(CRecognizerTree* self, bool bLeaf, int iMsg, IFieldDescriptor* pField, int iNode)
	{
		*(IFieldDescriptor**)((byte*)self + 24) = pField;
		*(int*)((byte*)self + 28) = bLeaf ? 1 : 0;
	}

	/// <summary>
	/// Resets the child index of the node where the walk stopped.
	/// </summary>
	internal static unsafe void arxl(int iNode)
	{
		*(int*)((byte*)iNode + 36) = -1;
	}

	/// <summary>
	/// Visits a node and then its child nodes depth first, with arxk resetting indexes first.
	/// </summary>
	internal static unsafe void arxg(CRecognizerTreeNode* self, CRecognizerTree.IVisitor* pTreeVisitor)
	{
		arxk(self);
		for (byte* child = *(byte**)((byte*)self + 8); child != null; child = *(byte**)(child + 4))
		{
			arxg((CRecognizerTreeNode*)child, pTreeVisitor);
		}
	}

	/// <summary>
	/// Looks a message up: walks its fields from the root; returns the leaf reached or 0.
	/// </summary>
	internal static unsafe int aryd(CRecognizerTree* self, CMessageDescriptor* rMsg)
	{
		*(int*)((byte*)self + 12) = (int)rMsg;
		*(int*)((byte*)self + 20) = 0;
		int* begin = *(int**)((byte*)rMsg + 24);
		int* last = *(int**)((byte*)rMsg + 28);
		for (int* p = begin; p < last; p++)
		{
			if (!aryf(self, (IFieldDescriptor*)*p))
			{
				return 0;
			}
		}
		return *(int*)((byte*)self + 20);
	}

	/// <summary>
	/// Field descriptor destructor: the table pointer is cleared.
	/// </summary>
	internal static unsafe void arie(IFieldDescriptor* self)
	{
		*(int*)self = 0;
	}

	internal static unsafe void apwf(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr, byte byPNr, byte bySound, byte byBank)
	{
		CNstPattern* pattern = NstStyle_GetPattern(*(CNstStyle**)((byte*)editIfc + 4), bySeNr, byCvNr, byPNr);
		((byte*)pattern)[0] = bySound;
		((byte*)pattern)[1] = byBank;
	}

	internal static unsafe void apwg(CNstEditIfc* editIfc, byte bySeNr, byte byCvNr, byte byPNr)
	{
		CNstPattern_Clear(NstStyle_GetPattern(*(CNstStyle**)((byte*)editIfc + 4), bySeNr, byCvNr, byPNr));
	}
}
