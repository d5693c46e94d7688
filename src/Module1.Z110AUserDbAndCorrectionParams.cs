internal partial class Module1
{
	/// <summary>
	/// Writes the default contents of the user data block. The 16-bit values at offsets 0 to 16
	/// become 8, 4, 6 and then six zeros, and each byte from 18 to 29 gets its own value. attg,
	/// attm and attl (only when asked to initialize) call it to reset the data part of an SUserDB.
	/// atto compares exactly offsets 0 to 29, so a field added here must also be added there to
	/// count toward equality.
	/// </summary>
	internal static unsafe void attd(global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData* userData)
	{
		*(short*)userData = 8;
		*(short*)((byte*)userData + 2) = 4;
		*(short*)((byte*)userData + 4) = 6;
		*(short*)((byte*)userData + 6) = 0;
		*(short*)((byte*)userData + 8) = 0;
		*(short*)((byte*)userData + 10) = 0;
		*(short*)((byte*)userData + 12) = 0;
		*(short*)((byte*)userData + 14) = 0;
		*(short*)((byte*)userData + 16) = 0;
		*(sbyte*)((byte*)userData + 18) = 1;
		*(sbyte*)((byte*)userData + 19) = 86;
		*(sbyte*)((byte*)userData + 20) = 30;
		*(sbyte*)((byte*)userData + 24) = 1;
		*(sbyte*)((byte*)userData + 21) = 1;
		*(sbyte*)((byte*)userData + 22) = 38;
		*(sbyte*)((byte*)userData + 23) = 0;
		*(sbyte*)((byte*)userData + 25) = 1;
		*(sbyte*)((byte*)userData + 26) = 1;
		*(sbyte*)((byte*)userData + 27) = 94;
		*(sbyte*)((byte*)userData + 28) = 1;
		*(sbyte*)((byte*)userData + 29) = 28;
	}

	/// <summary>
	/// Stores the handle in the 32-bit slot at offset 32. attg, attl and attm set this same slot
	/// back to 0.
	/// </summary>
	internal static unsafe void atte(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, void* hRTSender)
	{
		*(int*)((byte*)userDB + 32) = (int)hRTSender;
	}

	/// <summary>
	/// Sets the track byte at offset 36, which attg, attl and attm reset to 0xFF.
	/// </summary>
	internal static unsafe void attf(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, byte byTrack)
	{
		*((byte*)userDB + 36) = byTrack;
	}

	/// <summary>
	/// Initializes a whole SUserDB and returns the same pointer so the call can be chained. The
	/// object's first 30 bytes are filled as an SUserDBData by attd. Bytes 40 to 42 get 24, 0, 0,
	/// the values that attk later matches against a chunk's bytes 16 to 18. The handle is cleared,
	/// the track byte is set to 0xFF and the 16-bit value at 38 to 0xFFFF.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* attg(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB)
	{
		attd((global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)userDB);
		*(sbyte*)((byte*)userDB + 40) = 24;
		*(sbyte*)((byte*)userDB + 41) = 0;
		*(sbyte*)((byte*)userDB + 42) = 0;
		*(int*)((byte*)userDB + 32) = 0;
		*(sbyte*)((byte*)userDB + 36) = unchecked((sbyte)0xFF);
		*(short*)((byte*)userDB + 38) = unchecked((short)0xFFFF);
		return userDB;
	}

	/// <summary>
	/// Equality of two SUserDB objects looks only at their SUserDBData prefix through atto. The
	/// handle at 32, the track at 36 and bytes 38 to 42 can differ and the result is still true.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atti(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* rktUserDB)
	{
		return atto((global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)userDB, (global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)rktUserDB);
	}

	/// <summary>
	/// Hands the data prefix and the stream to attp and returns its result unchanged.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool attj(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, global::CDMStream* roDMStream)
	{
		return attp((global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)userDB, roDMStream);
	}

	/// <summary>
	/// Accepts a chunk only if its bytes 16, 17 and 18 equal this object's bytes 40, 41 and 42 (24,
	/// 0, 0 after attg). When all three match, attq reads the chunk into the data prefix.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool attk(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, global::CChunk* roSrcChunk)
	{
		bool bFlag = *((byte*)roSrcChunk + 16) == *((byte*)userDB + 40);

		if (bFlag)
		{
			bFlag = *((byte*)roSrcChunk + 17) == *((byte*)userDB + 41) && *((byte*)roSrcChunk + 18) == *((byte*)userDB + 42);

			if (bFlag)
			{
				attq((global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)userDB, roSrcChunk);
			}
		}

		// This test is independent of the header match. A chunk with matching bytes and the value
		// 3 at offset 12 is still read by attq above, but the method then returns false.
		bool bCond = *(int*)((byte*)roSrcChunk + 12) != 3;

		return bFlag && bCond;
	}

	/// <summary>
	/// Clears the handle and sets the track byte to 0xFF on every call. The data prefix is reset to
	/// the attd defaults only when bInitialize is true; otherwise the stored user data survives.
	/// </summary>
	internal static unsafe void attl(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, int i, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bInitialize)
	{
		bool bFLag = true;

		*(int*)((byte*)userDB + 32) = 0;
		*(sbyte*)((byte*)userDB + 36) = unchecked((sbyte)0xFF);

		if (bInitialize == bFLag)
		{
			attd((global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)userDB);
		}
	}

	/// <summary>
	/// Does the same as attl with bInitialize true: it clears the handle, sets the track byte to
	/// 0xFF and restores the attd defaults.
	/// </summary>
	internal static unsafe void attm(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, byte byCurrentTrack)
	{
		*(int*)((byte*)userDB + 32) = 0;
		*(sbyte*)((byte*)userDB + 36) = unchecked((sbyte)0xFF);
		attd((global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData*)userDB);
	}

	/// <summary>
	/// Sets the handle and the track together; it is the counterpart of the clearing done in attl
	/// and attm.
	/// </summary>
	internal static unsafe void attn(global::DrariVio.Z110A.V1_00.XFoMan.SUserDB* userDB, byte byCurrentTrack, void* hRTSender)
	{
		*(int*)((byte*)userDB + 32) = (int)hRTSender;
		*((byte*)userDB + 36) = byCurrentTrack;
	}

	/// <summary>
	/// Compares the nine 16-bit values at offsets 0 to 16 and then the twelve single bytes at 18 to
	/// 29, stopping at the first difference. Bytes past offset 29 play no part, which is why atti
	/// ignores the rest of an SUserDB.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atto(global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData* userData, global::DrariVio.Z110A.V1_00.XFoMan.SUserDBData* rktUserDBData)
	{
		return *(ushort*)userData == *(ushort*)rktUserDBData
			&& *(ushort*)((byte*)userData + 2) == *(ushort*)((byte*)rktUserDBData + 2)
			&& *(ushort*)((byte*)userData + 4) == *(ushort*)((byte*)rktUserDBData + 4)
			&& *(ushort*)((byte*)userData + 6) == *(ushort*)((byte*)rktUserDBData + 6)
			&& *(ushort*)((byte*)userData + 8) == *(ushort*)((byte*)rktUserDBData + 8)
			&& *(ushort*)((byte*)userData + 10) == *(ushort*)((byte*)rktUserDBData + 10)
			&& *(ushort*)((byte*)userData + 12) == *(ushort*)((byte*)rktUserDBData + 12)
			&& *(ushort*)((byte*)userData + 14) == *(ushort*)((byte*)rktUserDBData + 14)
			&& *(ushort*)((byte*)userData + 16) == *(ushort*)((byte*)rktUserDBData + 16)
			&& *((byte*)userData + 18) == *((byte*)rktUserDBData + 18)
			&& *((byte*)userData + 19) == *((byte*)rktUserDBData + 19)
			&& *((byte*)userData + 20) == *((byte*)rktUserDBData + 20)
			&& *((byte*)userData + 21) == *((byte*)rktUserDBData + 21)
			&& *((byte*)userData + 22) == *((byte*)rktUserDBData + 22)
			&& *((byte*)userData + 23) == *((byte*)rktUserDBData + 23)
			&& *((byte*)userData + 24) == *((byte*)rktUserDBData + 24)
			&& *((byte*)userData + 25) == *((byte*)rktUserDBData + 25)
			&& *((byte*)userData + 26) == *((byte*)rktUserDBData + 26)
			&& *((byte*)userData + 27) == *((byte*)rktUserDBData + 27)
			&& *((byte*)userData + 28) == *((byte*)rktUserDBData + 28)
			&& *((byte*)userData + 29) == *((byte*)rktUserDBData + 29);
	}

	/// <summary>
	/// Runs atub on the record and returns the same pointer so the call can be chained.
	/// </summary>
	internal static unsafe global::CIFXData* atua(global::CIFXData* ifxData)
	{
		atub(ifxData);

		return ifxData;
	}

	/// <summary>
	/// Reads the 32-bit value at offset 16, the same field that atun sets to 0.
	/// </summary>
	internal static unsafe int atum(global::CCharBuffer* charBuffer)
	{
		return *(int*)((byte*)charBuffer + 16);
	}

	internal static unsafe void atun(global::CCharBuffer* charBuffer)
	{
		*(int*)((byte*)charBuffer + 16) = 0;
	}

	/// <summary>
	/// Stores the 32-bit chord value at offset 0 and returns the object. atuo reads it back as
	/// uint, and the int/uint casts keep all 32 bits, so the round trip is exact.
	/// </summary>
	internal static unsafe global::CChord* argf(global::CChord* chord, uint dwChord)
	{
		*(int*)chord = (int)dwChord;

		return chord;
	}

	internal static unsafe uint atuo(global::CChord* chord)
	{
		return (uint)*(int*)chord;
	}

	/// <summary>
	/// After appr writes a meMetaEnd event with value 0, this checks the top bit of the event's
	/// first 32-bit word. If that bit is set, the word at offset 4 is taken as a data pointer and
	/// bit 7 of the byte three bytes before that pointer is cleared. If the bit is not set, nothing
	/// else happens.
	/// </summary>
	internal static unsafe void atup(global::CEvent* roEvent)
	{
		appr(roEvent, global::EMetaEventType.meMetaEnd, 0);

		if ((*(int*)roEvent & int.MinValue) != 0)
		{
			byte* pevDataP = (byte*)*(int*)((byte*)roEvent + 4);

			*(pevDataP - 3) = (byte)(*(pevDataP - 3) & 0x7F);
		}
	}

	/// <summary>
	/// Resets only three fields: the ints at 16 and 32 become 0 and the byte at 28 becomes 35. All
	/// other bytes keep their old values.
	/// </summary>
	internal static unsafe void atuq(global::DrariVio.Z110A.V1_00.IChordDataOwner.SWriteChordSequenceData* sequenceData)
	{
		*(int*)((byte*)sequenceData + 16) = 0;
		*(sbyte*)((byte*)sequenceData + 28) = 35;
		*(int*)((byte*)sequenceData + 32) = 0;
	}

	/// <summary>
	/// Passes the buffer to areq as a CEncoderProp, so the buffer must begin with that layout.
	/// </summary>
	internal static unsafe void atut(global::CEncDynBuf* encDynBuf)
	{
		areq((global::CEncoderProp*)encDynBuf);
	}

	/// <summary>
	/// True for 154 to 170 inclusive or for 185 to 188. The second test relies on unsigned
	/// wraparound. For 187, 187 - 185 = 2, which is at most 3, so the result is true. For 100, 100
	/// - 185 wraps to 4294967211, so the result is false. atvh repeats the same ranges inline.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool atvf(uint FxType)
	{
		return FxType >= 154u && FxType <= 170u || FxType - 185u <= 3u;
	}

	/// <summary>
	/// Sets byte 0 to 0xFF, the int at 4 to 0 and the int at 8 to -1, and returns the pointer. The
	/// vector helpers below step 12 bytes per SCorrectionParams, which matches fields at offsets 0,
	/// 4 and 8.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atvg(global::DrariVio.Z110A.V1_00.SCorrectionParams* correctionParams)
	{
		*(sbyte*)correctionParams = unchecked((sbyte)0xFF);
		*(int*)((byte*)correctionParams + 4) = 0;
		*(int*)((byte*)correctionParams + 8) = -1;

		return correctionParams;
	}

	/// <summary>
	/// Post-processes an array of 80-byte records and returns false only for a zero count or a null
	/// array. The first pass copies each record's type to the record named in its byte 74 and marks
	/// byte 74 as used. The second pass calls atub on records whose byte 73 is 2 or more, and on
	/// one record of each pair that has equal bytes 72 and 73. The last record gets only the
	/// byte-73 check, after the loop.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atvh(uint uNumOfIFXs, global::CIFXData* poIFXData)
	{
		if (uNumOfIFXs != 0u && poIFXData != null)
		{
			uint iIndex = 0u;

			do
			{
				// The current record is at index times 80. Records are visited in index order, so
				// when a later record is a copy target, its byte 72 is overwritten before its own
				// turn and is then tested with the copied value.
				global::CIFXData* poIFXData4 = (global::CIFXData*)((byte*)poIFXData + (int)(iIndex * 80u));

				byte byFxType = *((byte*)poIFXData4 + 72);

				// Types 6 to 11 also get the int at offset 76 set to -1.
				if (byFxType >= 6 && byFxType <= 11)
				{
					*(int*)((byte*)poIFXData4 + 76) = -1;
				}

				sbyte sbIFXType = *((sbyte*)poIFXData4 + 74);

				if (sbIFXType > 0)
				{
					sbyte sbType = sbIFXType;

					// For slot 0 only, the type at offset 4 of the first record is checked against
					// the same ranges as atvf (154..170 or 185..188), and the target is forced to
					// slot 2. A target index at or past uNumOfIFXs is not written.
					if (iIndex == 0u)
					{
						uint iFxType = (uint)*(int*)((byte*)poIFXData + 4);

						if (iFxType >= 154u && iFxType <= 170u || iFxType - 185u <= 3u)
						{
							sbType = sbType == 2 ? sbType : (sbyte)2;
						}
					}

					// The target index is already known to be positive; one at or past the count
					// causes no write, but byte 74 is still set to -1.
					if ((uint)sbType < uNumOfIFXs)
					{
						// Copies the source's type into the target's byte 72 and stores the
						// source's byte 73 plus one in the target's byte 73. Example: with a count
						// of at least 4, record 0 with type 7, byte 73 equal to 0 and byte 74
						// equal to 3 (and no forcing to 2) gives record 3 type 7 and byte 73 equal
						// to 1.
						global::CIFXData* poIFXData5 = (global::CIFXData*)((byte*)poIFXData + sbType * 80);

						*((byte*)poIFXData5 + 72) = byFxType;

						*((byte*)poIFXData5 + 73) = (byte)(*((byte*)poIFXData4 + 73) + 1);
					}

					*((sbyte*)poIFXData4 + 74) = -1;
				}

				iIndex++;
			}
			while (iIndex < uNumOfIFXs);

			// The second pass treats records 0 up to count - 2 as the current record, so a count
			// of 1 skips it. iIndex always holds the index of the record after the current one.
			uint uLoopCount = uNumOfIFXs - 1u;

			if (uLoopCount > 0u)
			{
				iIndex = 1u;

				// This pointer addresses byte 73 of the current record, so offset -73 is the
				// record start and offset -1 is its byte 72.
				global::CIFXData* poIFXData2 = (global::CIFXData*)((byte*)poIFXData + 73);

				do
				{
					if (*(byte*)poIFXData2 >= 2)
					{
						atub((global::CIFXData*)((byte*)poIFXData2 - 73));
					}
					else if (iIndex < uNumOfIFXs)
					{
						global::CIFXData* poIFXData3 = (global::CIFXData*)((byte*)poIFXData2 + 80);

						// j is the number of records after the current one. With a count of 3 and
						// record 0 current, j is 2 and records 1 and 2 are compared.
						uint j = uNumOfIFXs - iIndex;

						do
						{
							// Records match when both byte 72 and byte 73 are equal. atub goes to
							// the current record if its first byte is 0, otherwise to the later
							// record.
							if (*((byte*)poIFXData2 - 1) == *((byte*)poIFXData3 - 1) && *(byte*)poIFXData2 == *(byte*)poIFXData3)
							{
								if (*((byte*)poIFXData2 - 73) == 0)
								{
									atub((global::CIFXData*)((byte*)poIFXData2 - 73));
								}
								else
								{
									atub((global::CIFXData*)((byte*)poIFXData3 - 73));
								}
							}

							poIFXData3 = (global::CIFXData*)((byte*)poIFXData3 + 80);

							j--;
						}
						while (j > 0u);
					}

					poIFXData2 = (global::CIFXData*)((byte*)poIFXData2 + 80);

					iIndex++;

					uLoopCount--;
				}
				while (uLoopCount > 0u);
			}

			// This points one past the array, so offset -7 is byte 73 of the last record and
			// offset -80 is its start.
			global::CIFXData* poIFXData1 = (global::CIFXData*)((byte*)poIFXData + (int)(uNumOfIFXs * 80u));

			if (*((byte*)poIFXData1 - 7) >= 2)
			{
				atub((global::CIFXData*)((byte*)poIFXData1 - 80));
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// Zeroes the three 32-bit pointers of the vector. Offset 0 is the first element, offset 4 is
	/// one past the last used element and offset 8 is the end of the storage, as the size and
	/// capacity helpers show.
	/// </summary>
	internal static unsafe std.clz* atvj(std.clz* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;

		return vector;
	}

	/// <summary>
	/// Destroys the vector by releasing its storage through atvt.
	/// </summary>
	internal static unsafe void atvk(std.clz* vector)
	{
		atvt(vector);
	}

	/// <summary>
	/// Gives an iterator at the first element; atvm gives one at the used end.
	/// </summary>
	internal static unsafe std.cma* atvl(std.clz* vector, std.cma* iterator)
	{
		*(int*)iterator = *(int*)vector;

		return iterator;
	}

	internal static unsafe std.cma* atvm(std.clz* vector, std.cma* iterator)
	{
		*(int*)iterator = *(int*)((byte*)vector + 4);

		return iterator;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atvo(std.cmb* iterator)
	{
		return (global::DrariVio.Z110A.V1_00.SCorrectionParams*)*(int*)iterator;
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atvq(std.cmb* iterator, std.cmb* _Right)
	{
		return *(int*)iterator != *(int*)_Right;
	}

	/// <summary>
	/// True only when _Ptr lies in the half-open range [first, end), compared as unsigned values.
	/// With first 0x1000 and end 0x1018 (two elements), 0x100C is true and 0x1018 is false.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atvr(std.clz* vector, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Ptr)
	{
		return !((uint)_Ptr >= (uint)*(int*)((byte*)vector + 4)) && !((uint)*(int*)vector > (uint)_Ptr);
	}

	/// <summary>
	/// Does nothing when no storage is held. Otherwise it calls aytk on the container base, frees
	/// the buffer and zeroes all three pointers, so a second call is a no-op.
	/// </summary>
	internal static unsafe void atvt(std.clz* vector)
	{
		if (*(int*)vector != 0)
		{
			aytk((std._Container_base0*)vector);

			delete((void*)*(int*)vector);

			*(int*)vector = 0;
			*(int*)((byte*)vector + 4) = 0;
			*(int*)((byte*)vector + 8) = 0;
		}
	}

	internal static unsafe void atvu(std.clz* vector, global::DrariVio.Z110A.V1_00.SCorrectionParams* first, global::DrariVio.Z110A.V1_00.SCorrectionParams* last)
	{
	}

	internal static unsafe std.cmc* atvv(std.cmc* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Zeroes the three pointers; the allocator argument is not stored.
	/// </summary>
	internal static unsafe std.cmd* atvw(std.cmd* vectorValue, std.cmc* allocator)
	{
		*(int*)vectorValue = 0;
		*(int*)((byte*)vectorValue + 4) = 0;
		*(int*)((byte*)vectorValue + 8) = 0;

		return vectorValue;
	}

	internal static unsafe std.cme* atvx(std.cmd* vectorValue, std.cme* allocator)
	{
		return allocator;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atvy(std.cmb* iterator)
	{
		return (global::DrariVio.Z110A.V1_00.SCorrectionParams*)*(int*)iterator;
	}

	/// <summary>
	/// Moves the iterator forward by one 12-byte element.
	/// </summary>
	internal static unsafe std.cmb* atvp(std.cmb* iterator)
	{
		*(int*)iterator = *(int*)iterator + 12;

		return iterator;
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atvz(std.cmb* iterator, std.cmb* _Right)
	{
		return *(int*)iterator == *(int*)_Right;
	}

	/// <summary>
	/// The iterator keeps only the element pointer; the container argument is not recorded. atwm
	/// does the same for the other iterator type.
	/// </summary>
	internal static unsafe std.cma* atwa(std.cma* iterator, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;

		return iterator;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atwb(global::DrariVio.Z110A.V1_00.SCorrectionParams* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Unused capacity: (end of storage - used end) / 12.
	/// </summary>
	internal static unsafe uint atwc(std.clz* vector)
	{
		return (uint)((*(int*)((byte*)vector + 8) - *(int*)((byte*)vector + 4)) / 12);
	}

	/// <summary>
	/// Element count: (used end - first) / 12. For example, 36 bytes in use gives 3.
	/// </summary>
	internal static unsafe uint atwd(std.clz* vector)
	{
		return (uint)((*(int*)((byte*)vector + 4) - *(int*)vector) / 12);
	}

	/// <summary>
	/// Largest element count whose byte size fits 32 bits: 0x15555555 * 12 = 0xFFFFFFFC.
	/// </summary>
	internal static unsafe uint atwe(std.clz* vector)
	{
		return 0x15555555u;
	}

	internal static unsafe void atwf(std.clz* vector, global::DrariVio.Z110A.V1_00.SCorrectionParams* _First, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Last)
	{
	}

	/// <summary>
	/// Proposes a new capacity of the old capacity plus half of it, or _Count if that is larger.
	/// For example, a capacity of 10 grows to 15, and a request for 20 gives 20. When adding the
	/// half would pass 0x15555555, the proposal becomes 0 and _Count is returned.
	/// </summary>
	internal static unsafe uint atwg(std.clz* vector, uint _Count)
	{
		uint uOldCapacity = (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 12);

		uint uGrowth = uOldCapacity >> 1;

		uint uNewCapacity = 0x15555555u - uGrowth < uOldCapacity ? 0u : uGrowth + uOldCapacity;

		uint uReserveCnt;

		if (uNewCapacity >= _Count)
		{
			uReserveCnt = uNewCapacity;
		}
		else
		{
			uReserveCnt = _Count;
		}

		return uReserveCnt;
	}

	internal static unsafe std.cme* atwj(std.cme* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Frees the block; the count is not used.
	/// </summary>
	internal static unsafe void atwk(std.cme* allocator, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Zeroes the three 32-bit words of the container.
	/// </summary>
	internal static unsafe std.cmi* atwl(std.cmi* container)
	{
		*(int*)container = 0;
		*(int*)((byte*)container + 4) = 0;
		*(int*)((byte*)container + 8) = 0;

		return container;
	}

	internal static unsafe std.cmb* atwm(std.cmb* iterator, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;

		return iterator;
	}

	internal static unsafe void atwn(std.cmb* iterator, std.cmb* other)
	{
	}

	/// <summary>
	/// Total capacity in elements: (end of storage - first) / 12.
	/// </summary>
	internal static unsafe uint atwo(std.clz* vector)
	{
		return (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / 12);
	}

	internal static unsafe void atwp(std.cmc* allocator, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Allocates room for _Count elements of 12 bytes. A count of 0 returns null without
	/// allocating. A count above 0x15555555, or a failed allocation, calls ayta and then returns
	/// null. atws and atxd follow the same steps.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atwq(std.cme* allocator, uint _Count)
	{
		void* pvData = null;

		if (_Count != 0u)
		{
			if (0x15555555u < _Count)
			{
				ayta();
				return null;
			}

			pvData = @new(_Count * 12u);

			if (pvData == null)
			{
				ayta();
				return null;
			}
		}

		return (global::DrariVio.Z110A.V1_00.SCorrectionParams*)pvData;
	}

	internal static unsafe uint atwr(std.cme* allocator)
	{
		return 0x15555555u;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atws(std.cmc* allocator, uint _Count)
	{
		void* pvData = null;

		if (_Count != 0u)
		{
			if (0x15555555u < _Count)
			{
				ayta();
				return null;
			}

			pvData = @new(_Count * 12u);

			if (pvData == null)
			{
				ayta();
				return null;
			}
		}

		return (global::DrariVio.Z110A.V1_00.SCorrectionParams*)pvData;
	}

	internal static unsafe uint atwt(std.cmc* _Al)
	{
		return 0x15555555u;
	}

	internal static unsafe uint atwu(std.cmc* allocator)
	{
		return 0x15555555u;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atwy(global::DrariVio.Z110A.V1_00.SCorrectionParams* _Val)
	{
		return _Val;
	}

	internal static unsafe void atxb(global::DrariVio.Z110A.V1_00.SCorrectionParams* _First, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Last, std.cme* _Al)
	{
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atxd(uint _Count, global::DrariVio.Z110A.V1_00.SCorrectionParams* hint)
	{
		void* pvData = null;

		if (_Count != 0u)
		{
			if (0x15555555u < _Count)
			{
				ayta();
				return null;
			}

			pvData = @new(_Count * 12u);

			if (pvData == null)
			{
				ayta();
				return null;
			}
		}

		return (global::DrariVio.Z110A.V1_00.SCorrectionParams*)pvData;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atxj(global::DrariVio.Z110A.V1_00.SCorrectionParams* _Arg)
	{
		return _Arg;
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atxl(global::DrariVio.Z110A.V1_00.SCorrectionParams* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag atxn(global::DrariVio.Z110A.V1_00.SCorrectionParams* first, global::DrariVio.Z110A.V1_00.SCorrectionParams* last)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

		return tag;
	}

	internal static unsafe void atxb(global::DrariVio.Z110A.V1_00.SCorrectionParams* _First, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Last, std.cme* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Passes the range and destination to atxt with 0 and a default iterator tag, and returns its
	/// result.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atxo(global::DrariVio.Z110A.V1_00.SCorrectionParams* _First, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Last, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Dest, std.cme* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);

		return atxt(_First, _Last, _Dest, _Al, 0, tag);
	}

	internal static unsafe void atxr(std.cme* allocator, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Ptr)
	{
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atxs(global::DrariVio.Z110A.V1_00.SCorrectionParams* ptr)
	{
		return null;
	}

	internal static unsafe void atxu(std.cmc* _Al, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Ptr)
	{
	}

	internal static unsafe void atxw(std.cmc* allocator, global::DrariVio.Z110A.V1_00.SCorrectionParams* _Ptr)
	{
	}

	internal static unsafe global::DrariVio.Z110A.V1_00.SCorrectionParams* atxx(global::DrariVio.Z110A.V1_00.SCorrectionParams* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Sets bytes 44 to 46 to 15, 0, 0 and clears the int at 0, byte 4 and the int at 40. Bytes 5
	/// to 39 are not written.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.XFoMan.SGeneralInfo* atya(global::DrariVio.Z110A.V1_00.XFoMan.SGeneralInfo* generalInfo)
	{
		*(sbyte*)((byte*)generalInfo + 44) = 15;
		*(sbyte*)((byte*)generalInfo + 45) = 0;
		*(sbyte*)((byte*)generalInfo + 46) = 0;
		*(int*)generalInfo = 0;
		*(sbyte*)((byte*)generalInfo + 4) = 0;
		*(int*)((byte*)generalInfo + 40) = 0;

		return generalInfo;
	}

	/// <summary>
	/// Copies 33 bytes, offsets 4 to 36, by reading each one at the same offset in the source
	/// through the fixed distance between the two objects, and then copies the int at 40. Offset 0,
	/// bytes 37 to 39 and bytes 44 to 46 are left as they were.
	/// </summary>
	internal static unsafe void atyb(global::DrariVio.Z110A.V1_00.XFoMan.SGeneralInfo* generalInfo, global::DrariVio.Z110A.V1_00.XFoMan.SGeneralInfo* rktGeneralInfo)
	{
		byte* pbyDest = (byte*)generalInfo + 4;

		int iDistance = (int)((byte*)rktGeneralInfo - (byte*)generalInfo);

		uint uLoopCount = 33u;

		do
		{
			*pbyDest = *(pbyDest + iDistance);

			pbyDest++;

			uLoopCount--;
		}
		while (uLoopCount > 0u);

		*(int*)((byte*)generalInfo + 40) = *(int*)((byte*)rktGeneralInfo + 40);
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atyc(global::DrariVio.Z110A.V1_00.XFoMan.SGeneralInfo* generalInfo, global::DrariVio.Z110A.V1_00.XFoMan.SGeneralInfo* rktGeneralInfo)
	{
		return true;
	}

	/// <summary>
	/// Writes the default parameter values and returns the pointer; atyo writes the same values
	/// into an existing object without returning it.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* atyn(global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* genParams)
	{
		*(sbyte*)genParams = 2;
		*(sbyte*)((byte*)genParams + 1) = 1;
		*(sbyte*)((byte*)genParams + 2) = 0;
		*(sbyte*)((byte*)genParams + 3) = 60;
		*(int*)((byte*)genParams + 4) = 0;
		*(sbyte*)((byte*)genParams + 8) = 0;

		return genParams;
	}

	internal static unsafe void atyo(global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* genParams)
	{
		*(sbyte*)genParams = 2;
		*(sbyte*)((byte*)genParams + 1) = 1;
		*(sbyte*)((byte*)genParams + 2) = 0;
		*(sbyte*)((byte*)genParams + 3) = 60;
		*(int*)((byte*)genParams + 4) = 0;
		*(sbyte*)((byte*)genParams + 8) = 0;
	}

	/// <summary>
	/// Copies the single bytes at 0 to 3 and 8 and the int at 4, the same fields that atyq
	/// compares.
	/// </summary>
	internal static unsafe void atyp(global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* genParams, global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* rktGenParams)
	{
		*(byte*)genParams = *(byte*)rktGenParams;
		*((byte*)genParams + 1) = *((byte*)rktGenParams + 1);
		*((byte*)genParams + 2) = *((byte*)rktGenParams + 2);
		*((byte*)genParams + 3) = *((byte*)rktGenParams + 3);
		*(int*)((byte*)genParams + 4) = *(int*)((byte*)rktGenParams + 4);
		*((byte*)genParams + 8) = *((byte*)rktGenParams + 8);
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atyq(global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* genParams, global::DrariVio.Z110A.V1_00.XFoMan.SGenParams* rktGenParams)
	{
		return *(byte*)genParams == *(byte*)rktGenParams
			&& *((byte*)genParams + 1) == *((byte*)rktGenParams + 1)
			&& *((byte*)genParams + 2) == *((byte*)rktGenParams + 2)
			&& *((byte*)genParams + 3) == *((byte*)rktGenParams + 3)
			&& *(int*)((byte*)genParams + 4) == *(int*)((byte*)rktGenParams + 4)
			&& *((byte*)genParams + 8) == *((byte*)rktGenParams + 8);
	}

	/// <summary>
	/// Sets bytes 2 to 4 to 17, 0, 0 and clears bytes 0 and 1.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.XFoMan.SInputSetUp* atzb(global::DrariVio.Z110A.V1_00.XFoMan.SInputSetUp* inputSetUp)
	{
		*(sbyte*)((byte*)inputSetUp + 2) = 17;
		*(sbyte*)((byte*)inputSetUp + 3) = 0;
		*(sbyte*)((byte*)inputSetUp + 4) = 0;
		*(sbyte*)inputSetUp = 0;
		*(sbyte*)((byte*)inputSetUp + 1) = 0;

		return inputSetUp;
	}

	/// <summary>
	/// Copies only byte 1; every other byte of the destination is kept.
	/// </summary>
	internal static unsafe void atzc(global::DrariVio.Z110A.V1_00.XFoMan.SInputSetUp* inputSetUp, global::DrariVio.Z110A.V1_00.XFoMan.SInputSetUp* rktInputSetUp)
	{
		*((byte*)inputSetUp + 1) = *((byte*)rktInputSetUp + 1);
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool atzd(global::DrariVio.Z110A.V1_00.XFoMan.SInputSetUp* inputSetUp, global::DrariVio.Z110A.V1_00.XFoMan.SInputSetUp* rktInputSetUp)
	{
		return true;
	}

	/// <summary>
	/// Sets bytes 12 to 14 to 18, 0, 1 and gives bytes 0 to 11 their default values.
	/// </summary>
	internal static unsafe global::DrariVio.Z110A.V1_00.XFoMan.SEnsemble* atzo(global::DrariVio.Z110A.V1_00.XFoMan.SEnsemble* ensemble)
	{
		*(sbyte*)((byte*)ensemble + 12) = 18;
		*(sbyte*)((byte*)ensemble + 13) = 0;
		*(sbyte*)((byte*)ensemble + 14) = 1;
		*(sbyte*)ensemble = 0;
		*(sbyte*)((byte*)ensemble + 1) = unchecked((sbyte)0xDE);
		*(sbyte*)((byte*)ensemble + 2) = 0;
		*(sbyte*)((byte*)ensemble + 3) = -2;
		*(sbyte*)((byte*)ensemble + 4) = 4;
		*(sbyte*)((byte*)ensemble + 5) = 2;
		*(sbyte*)((byte*)ensemble + 6) = 0;
		*(sbyte*)((byte*)ensemble + 7) = 2;
		*(sbyte*)((byte*)ensemble + 8) = 1;
		*(sbyte*)((byte*)ensemble + 9) = 0;
		*(sbyte*)((byte*)ensemble + 10) = 2;
		*(sbyte*)((byte*)ensemble + 11) = 0;

		return ensemble;
	}

	/// <summary>
	/// Copies bytes 0 to 11 one by one; bytes 12 to 14 set by atzo are not copied.
	/// </summary>
	internal static unsafe void atzp(global::DrariVio.Z110A.V1_00.XFoMan.SEnsemble* ensemble, global::DrariVio.Z110A.V1_00.XFoMan.SEnsemble* rktEnsemble)
	{
		*(byte*)ensemble = *(byte*)rktEnsemble;
		*((byte*)ensemble + 1) = *((byte*)rktEnsemble + 1);
		*((byte*)ensemble + 2) = *((byte*)rktEnsemble + 2);
		*((sbyte*)ensemble + 3) = *((sbyte*)rktEnsemble + 3);
		*((sbyte*)ensemble + 4) = *((sbyte*)rktEnsemble + 4);
		*((byte*)ensemble + 5) = *((byte*)rktEnsemble + 5);
		*((byte*)ensemble + 6) = *((byte*)rktEnsemble + 6);
		*((byte*)ensemble + 7) = *((byte*)rktEnsemble + 7);
		*((byte*)ensemble + 8) = *((byte*)rktEnsemble + 8);
		*((byte*)ensemble + 9) = *((byte*)rktEnsemble + 9);
		*((byte*)ensemble + 10) = *((byte*)rktEnsemble + 10);
		*((byte*)ensemble + 11) = *((byte*)rktEnsemble + 11);
	}
}
