using DrariVio.Omega.SysEx;

// Recognizer tree walk. A tree node: +8 its parent (arxa, the chain arxk resets), +12 its child
// node vector (begin, end, capacity; arym), +24 its leaf vector (aryt), +36 the child index
// (-1 when reset), +40 its field (arwu). A leaf: +4 its message descriptor, +8 its node (arxw).
// A message walks one field per level: a child node for every field but the last, a leaf for
// the last. The tree (at +4 of the SysEx API) keeps its root at +4, the fields still to walk at
// +8, the message at +12, the current node at +16, the leaf reached at +20, and the last miss
// at +24 (field) and +28 (1 when it was at leaf level).
internal partial class Module1
{
	/// <summary>
	/// True when message field pField fits tree field pNode: one kind (the table word) with the
	/// same data, or a parameter field taking a fixed byte.
	/// </summary>
	private static unsafe bool FieldFits(byte* pNode, byte* pField)
	{
		if (pNode == null || pField == null)
		{
			return false;
		}
		if (IsParameterField(pNode) && *(int*)pField == FieldTable(typeof(CConstantField)))
		{
			return true;
		}
		if (*(int*)pNode != *(int*)pField)
		{
			return false;
		}
		if (*(int*)pNode == FieldTable(typeof(CLocalValueField)))
		{
			return *(int*)(pNode + 8) == *(int*)(pField + 8);
		}
		if (*(int*)pNode == FieldTable(typeof(CConstantField)))
		{
			return pNode[8] == pField[8];
		}
		return pNode[8] == pField[8] && pNode[9] == pField[9] && pNode[10] == pField[10];
	}

	/// <summary>
	/// The child node of iNode whose field pField fits, or 0.
	/// </summary>
	internal static unsafe int arxe(int iNode, IFieldDescriptor* pField)
	{
		for (int* p = *(int**)((byte*)iNode + 12); p < *(int**)((byte*)iNode + 16); p++)
		{
			if (FieldFits(*(byte**)((byte*)*p + 40), (byte*)pField))
			{
				return *p;
			}
		}
		return 0;
	}

	/// <summary>
	/// The leaf of iNode whose message ends with a field pField fits, or 0.
	/// </summary>
	internal static unsafe int arxf(int iNode, IFieldDescriptor* pField, int iMsg)
	{
		for (int* p = *(int**)((byte*)iNode + 24); p < *(int**)((byte*)iNode + 28); p++)
		{
			CMessageDescriptor* msg = *(CMessageDescriptor**)((byte*)*p + 4);
			uint count = arwr(msg);
			if (count != 0 && FieldFits(*(byte**)(*(byte**)((byte*)msg + 24) + (count - 1) * 4), (byte*)pField))
			{
				return *p;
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
	/// Visits a node and then its child nodes depth first, resetting their child indexes.
	/// </summary>
	internal static unsafe void arxg(CRecognizerTreeNode* self, CRecognizerTree.IVisitor* pTreeVisitor)
	{
		*(int*)((byte*)self + 36) = -1;
		for (int* p = *(int**)((byte*)self + 12); p < *(int**)((byte*)self + 16); p++)
		{
			arxg((CRecognizerTreeNode*)*p, pTreeVisitor);
		}
	}

	/// <summary>
	/// Looks a message up: walks its fields from the root; returns the leaf reached or 0.
	/// </summary>
	internal static unsafe int aryd(CRecognizerTree* self, CMessageDescriptor* rMsg)
	{
		*(int*)((byte*)self + 8) = (int)arwr(rMsg);
		*(int*)((byte*)self + 12) = (int)rMsg;
		*(int*)((byte*)self + 16) = *(int*)((byte*)self + 4);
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
