/*
 * Edits and packages blender recipes. Each recipe has 16 program slots, and each slot holds four
 * mixin bytes and four per-cup ES_PROGRAM records. The file removes a slot by shifting later slots
 * down, copies programs, fills programs with cup-size defaults, and re-maps programs when the
 * recipe's cup IDs change. vEsShiftCupsPrograms builds defaults with vEsLoadProgramDefaults before
 * it copies old programs in with vEsCopyProgram. The last four methods write recipes and
 * categories into fixed byte layouts for low- and mid-resolution UI buffers, converting quantities
 * and distances at tenth precision and truncating them to single bytes.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns true when each of the size bytes from pBuffer equals 0xFF, and false at the first
	/// byte that differs. A size of zero or less returns true without reading anything. Example:
	/// bytes FF FF 00 give false after the third byte is read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bIsRecipeEmpty(byte* pBuffer, int size)
	{
		int num = 0;
		while (true)
		{
			if (num < size)
			{
				// The pointer moves forward on every read, so byte num of the buffer is the one
				// compared.
				bool result = *pBuffer++ == byte.MaxValue;
				if (!result)
				{
					break;
				}
				num++;
				continue;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Deletes slot nProgramIndex by copying each slot i+1 into slot i, for i from nProgramIndex up
	/// to 14. Example: index 3 moves slots 4..15 down to 3..14. Values are copied field by field
	/// into the existing records rather than by swapping slot objects.
	/// </summary>
	internal static void vEsDeleteRecipeMixinProg(ES_RECIPE stRecipe, int nProgramIndex)
	{
		int num = nProgramIndex;
		while (num < 15)
		{
			int num2 = 0;
			while (num2 < 4)
			{
				// Inner loop runs over the four cup records and the four mixin bytes of the slot.
				stRecipe.Program[num].Mixins[num2] = stRecipe.Program[num + 1].Mixins[num2];
				stRecipe.Program[num].Program[num2].CupSize = stRecipe.Program[num + 1].Program[num2].CupSize;
				stRecipe.Program[num].Program[num2].FlavorQty[0] = stRecipe.Program[num + 1].Program[num2].FlavorQty[0];
				stRecipe.Program[num].Program[num2].FlavorQty[1] = stRecipe.Program[num + 1].Program[num2].FlavorQty[1];
				stRecipe.Program[num].Program[num2].FlavorQty[2] = stRecipe.Program[num + 1].Program[num2].FlavorQty[2];
				stRecipe.Program[num].Program[num2].WaterQty = stRecipe.Program[num + 1].Program[num2].WaterQty;
				stRecipe.Program[num].Program[num2].IceQty = stRecipe.Program[num + 1].Program[num2].IceQty;
				stRecipe.Program[num].Program[num2].MixinQty[0] = stRecipe.Program[num + 1].Program[num2].MixinQty[0];
				stRecipe.Program[num].Program[num2].MixinQty[1] = stRecipe.Program[num + 1].Program[num2].MixinQty[1];
				stRecipe.Program[num].Program[num2].MixinQty[2] = stRecipe.Program[num + 1].Program[num2].MixinQty[2];
				stRecipe.Program[num].Program[num2].MixinQty[3] = stRecipe.Program[num + 1].Program[num2].MixinQty[3];
				stRecipe.Program[num].Program[num2].hasBlendProfile = stRecipe.Program[num + 1].Program[num2].hasBlendProfile;
				stRecipe.Program[num].Program[num2].BlendPF.RpmT2B = stRecipe.Program[num + 1].Program[num2].BlendPF.RpmT2B;
				stRecipe.Program[num].Program[num2].BlendPF.Speed = stRecipe.Program[num + 1].Program[num2].BlendPF.Speed;
				stRecipe.Program[num].Program[num2].BlendPF.DwellB = stRecipe.Program[num + 1].Program[num2].BlendPF.DwellB;
				stRecipe.Program[num].Program[num2].BlendPF.MixM = stRecipe.Program[num + 1].Program[num2].BlendPF.MixM;
				stRecipe.Program[num].Program[num2].BlendPF.DwellM = stRecipe.Program[num + 1].Program[num2].BlendPF.DwellM;
				stRecipe.Program[num].Program[num2].BlendPF.RepeatCount = stRecipe.Program[num + 1].Program[num2].BlendPF.RepeatCount;
				stRecipe.Program[num].Program[num2].ExtendedBlendPF = stRecipe.Program[num + 1].Program[num2].ExtendedBlendPF;
				stRecipe.Program[num].Program[num2].MixPF.RpmT2B = stRecipe.Program[num + 1].Program[num2].MixPF.RpmT2B;
				stRecipe.Program[num].Program[num2].MixPF.Speed = stRecipe.Program[num + 1].Program[num2].MixPF.Speed;
				stRecipe.Program[num].Program[num2].MixPF.DwellB = stRecipe.Program[num + 1].Program[num2].MixPF.DwellB;
				stRecipe.Program[num].Program[num2].MixPF.MixM = stRecipe.Program[num + 1].Program[num2].MixPF.MixM;
				stRecipe.Program[num].Program[num2].MixPF.DwellM = stRecipe.Program[num + 1].Program[num2].MixPF.DwellM;
				stRecipe.Program[num].Program[num2].MixPF.RepeatCount = stRecipe.Program[num + 1].Program[num2].MixPF.RepeatCount;
				stRecipe.Program[num].Program[num2].ExtendedMixPF = stRecipe.Program[num + 1].Program[num2].ExtendedMixPF;
				num2 = checked(num2 + 1);
			}
			num = checked(num + 1);
		}
		// After the loop num is 15 when nProgramIndex was 15 or less. Only the mixin bytes of the
		// freed last slot are reset, to 0xFF. Its program fields keep the values they had.
		stRecipe.Program[num].Mixins[0] = byte.MaxValue;
		stRecipe.Program[num].Mixins[1] = byte.MaxValue;
		stRecipe.Program[num].Mixins[2] = byte.MaxValue;
		stRecipe.Program[num].Mixins[3] = byte.MaxValue;
	}

	/// <summary>
	/// Copies values into the destination's existing FlavorQty (3) and MixinQty (4) arrays, so
	/// those arrays must already be that long. IcePause is not among the copied fields, so the
	/// destination keeps its own value.
	/// </summary>
	internal static void vEsCopyProgram(ES_PROGRAM stSource, ES_PROGRAM stDest)
	{
		stDest.CupSize = stSource.CupSize;
		int num = 0;
		while (num < 3)
		{
			stDest.FlavorQty[num] = stSource.FlavorQty[num];
			num = checked(num + 1);
		}
		stDest.WaterQty = stSource.WaterQty;
		stDest.IceQty = stSource.IceQty;
		int num2 = 0;
		while (num2 < 4)
		{
			stDest.MixinQty[num2] = stSource.MixinQty[num2];
			num2 = checked(num2 + 1);
		}
		stDest.hasBlendProfile = stSource.hasBlendProfile;
		stDest.BlendPF.RpmT2B = stSource.BlendPF.RpmT2B;
		stDest.BlendPF.Speed = stSource.BlendPF.Speed;
		stDest.BlendPF.DwellB = stSource.BlendPF.DwellB;
		stDest.BlendPF.MixM = stSource.BlendPF.MixM;
		stDest.BlendPF.DwellM = stSource.BlendPF.DwellM;
		stDest.BlendPF.RepeatCount = stSource.BlendPF.RepeatCount;
		stDest.ExtendedBlendPF = stSource.ExtendedBlendPF;
		stDest.MixPF.RpmT2B = stSource.MixPF.RpmT2B;
		stDest.MixPF.Speed = stSource.MixPF.Speed;
		stDest.MixPF.DwellB = stSource.MixPF.DwellB;
		stDest.MixPF.MixM = stSource.MixPF.MixM;
		stDest.MixPF.DwellM = stSource.MixPF.DwellM;
		stDest.MixPF.RepeatCount = stSource.MixPF.RepeatCount;
		stDest.ExtendedMixPF = stSource.ExtendedMixPF;
	}

	/// <summary>
	/// The extended profile indexes are set to -1 first, and a negative index makes the mid-res
	/// packer write the plain profile bytes. nCupSize 0 to 3 selects a size whose volumes grow with
	/// the index. Any other value changes only those two fields. CupSize is set to 0xFF and callers
	/// replace it.
	/// </summary>
	internal static void vEsLoadProgramDefaults(ES_PROGRAM stProgram, int nCupSize)
	{
		stProgram.ExtendedBlendPF = -1;
		stProgram.ExtendedMixPF = -1;
		switch (nCupSize)
		{
		case 0:
			stProgram.CupSize = byte.MaxValue;
			// Fresh arrays replace the existing ones, so this program does not share arrays with
			// any other record.
			stProgram.FlavorQty = new ushort[3]
			{
				checked((ushort)284),
				checked((ushort)284),
				checked((ushort)284)
			};
			// The UI packers divide these quantities by 10 before unit conversion, so 709 is
			// handled as 70.9.
			stProgram.WaterQty = 709;
			stProgram.IceQty = 709;
			stProgram.IcePause = 100;
			stProgram.hasBlendProfile = 1;
			// Mixin quantities are text, and the packers copy at most 6 characters of each one.
			stProgram.MixinQty = new string[4] { "", "", "", "" };
			stProgram.BlendPF.RpmT2B = 100;
			stProgram.BlendPF.Speed = 50;
			stProgram.BlendPF.DwellB = 5;
			// MixM is also divided by 10 when packed, so 127 becomes 12.7 before
			// dLibUtilCentiMeterToInch.
			stProgram.BlendPF.MixM = 127;
			stProgram.BlendPF.DwellM = 25;
			stProgram.BlendPF.RepeatCount = 0;
			stProgram.ExtendedBlendPF = -1;
			stProgram.MixPF.RpmT2B = 40;
			stProgram.MixPF.Speed = 100;
			stProgram.MixPF.DwellB = 10;
			stProgram.MixPF.MixM = 53;
			stProgram.MixPF.DwellM = 10;
			stProgram.MixPF.RepeatCount = 0;
			stProgram.ExtendedMixPF = -1;
			break;
		case 1:
			stProgram.CupSize = byte.MaxValue;
			stProgram.FlavorQty = new ushort[3]
			{
				checked((ushort)425),
				checked((ushort)425),
				checked((ushort)425)
			};
			stProgram.WaterQty = 992;
			stProgram.IceQty = 1134;
			stProgram.IcePause = 100;
			stProgram.hasBlendProfile = 1;
			stProgram.MixinQty = new string[4] { "", "", "", "" };
			stProgram.BlendPF.RpmT2B = 100;
			stProgram.BlendPF.Speed = 50;
			stProgram.BlendPF.DwellB = 5;
			stProgram.BlendPF.MixM = 119;
			stProgram.BlendPF.DwellM = 25;
			stProgram.BlendPF.RepeatCount = 0;
			stProgram.ExtendedBlendPF = -1;
			stProgram.MixPF.RpmT2B = 40;
			stProgram.MixPF.Speed = 100;
			stProgram.MixPF.DwellB = 10;
			stProgram.MixPF.MixM = 66;
			stProgram.MixPF.DwellM = 10;
			stProgram.MixPF.RepeatCount = 0;
			stProgram.ExtendedMixPF = -1;
			break;
		case 2:
			stProgram.CupSize = byte.MaxValue;
			stProgram.FlavorQty = new ushort[3]
			{
				checked((ushort)567),
				checked((ushort)567),
				checked((ushort)567)
			};
			stProgram.WaterQty = 1418;
			stProgram.IceQty = 1418;
			stProgram.IcePause = 100;
			stProgram.hasBlendProfile = 1;
			stProgram.MixinQty = new string[4] { "", "", "", "" };
			stProgram.BlendPF.RpmT2B = 100;
			stProgram.BlendPF.Speed = 50;
			stProgram.BlendPF.DwellB = 5;
			stProgram.BlendPF.MixM = 114;
			stProgram.BlendPF.DwellM = 25;
			stProgram.BlendPF.RepeatCount = 0;
			stProgram.ExtendedBlendPF = -1;
			stProgram.MixPF.RpmT2B = 40;
			stProgram.MixPF.Speed = 100;
			stProgram.MixPF.DwellB = 10;
			stProgram.MixPF.MixM = 76;
			stProgram.MixPF.DwellM = 10;
			stProgram.MixPF.RepeatCount = 0;
			stProgram.ExtendedMixPF = -1;
			break;
		case 3:
			stProgram.CupSize = byte.MaxValue;
			stProgram.FlavorQty = new ushort[3]
			{
				checked((ushort)851),
				checked((ushort)851),
				checked((ushort)851)
			};
			stProgram.WaterQty = 1559;
			stProgram.IceQty = 1559;
			stProgram.IcePause = 100;
			stProgram.hasBlendProfile = 1;
			stProgram.MixinQty = new string[4] { "", "", "", "" };
			stProgram.BlendPF.RpmT2B = 100;
			stProgram.BlendPF.Speed = 50;
			stProgram.BlendPF.DwellB = 5;
			stProgram.BlendPF.MixM = 114;
			stProgram.BlendPF.DwellM = 25;
			stProgram.BlendPF.RepeatCount = 0;
			stProgram.ExtendedBlendPF = -1;
			stProgram.MixPF.RpmT2B = 40;
			stProgram.MixPF.Speed = 100;
			stProgram.MixPF.DwellB = 10;
			stProgram.MixPF.MixM = 89;
			stProgram.MixPF.DwellM = 10;
			stProgram.MixPF.RepeatCount = 0;
			stProgram.ExtendedMixPF = -1;
			break;
		}
	}

	/// <summary>
	/// pucOldCupsId and pucNewCups each point to four cup IDs, one per cup column. Programs follow
	/// their cup ID to its new column, and columns whose ID is new get defaults. Example: old
	/// {A,B,C,FF} and new {B,C,D,A} move old column 0 to 3, 1 to 0 and 2 to 1, while column 2 (D)
	/// keeps defaults.
	/// </summary>
	internal static unsafe void vEsShiftCupsPrograms(byte* pucOldCupsId, byte* pucNewCups, ES_RECIPE stRecipe)
	{
		// The staging grid is needed because writing straight into the recipe would overwrite
		// columns that have not been read yet when columns swap.
		ES_PROGRAM[,] array = new ES_PROGRAM[16, 4];
		for (int i = 0; i < 16; i = checked(i + 1))
		{
			array[i, 0] = new ES_PROGRAM();
			vEsLoadProgramDefaults(array[i, 0], 0);
			// Column c uses the default volumes for size index c, with CupSize replaced by the new
			// ID.
			array[i, 0].CupSize = *pucNewCups;
			array[i, 1] = new ES_PROGRAM();
			vEsLoadProgramDefaults(array[i, 1], 1);
			array[i, 1].CupSize = pucNewCups[1];
			array[i, 2] = new ES_PROGRAM();
			vEsLoadProgramDefaults(array[i, 2], 2);
			array[i, 2].CupSize = pucNewCups[2];
			array[i, 3] = new ES_PROGRAM();
			vEsLoadProgramDefaults(array[i, 3], 3);
			array[i, 3].CupSize = pucNewCups[3];
		}
		int num = 0;
		while (num < 4)
		{
			int index;
			// An old ID of 0xFF marks an unused column, and that column is skipped.
			if (byte.MaxValue != pucOldCupsId[num])
			{
				index = num;
			}
			else
			{
				num = checked(num + 1);
				continue;
			}
			// num2 stays -1 until a match is found, and the first matching new column wins. If an
			// old ID is absent from the new list, its programs are dropped.
			int num2 = -1;
			int num3 = 0;
			while (num3 < 4)
			{
				if (pucNewCups[num3] == pucOldCupsId[num])
				{
					num2 = num3;
				}
				else
				{
					num3 = checked(num3 + 1);
					continue;
				}
				break;
			}
			if (0 <= num2)
			{
				int num4 = 0;
				while (num4 < 16)
				{
					// vEsCopyProgram also copies CupSize, so the staged record takes the old
					// program's CupSize value.
					vEsCopyProgram(stRecipe.Program[num4].Program[index], array[num4, num2]);
					num4 = checked(num4 + 1);
				}
			}
			num = checked(num + 1);
		}
		// Writes the staged grid back into the recipe's existing program records, covering all 16
		// slots and 4 columns.
		int num5 = 0;
		while (num5 < 16)
		{
			int num6 = 0;
			while (num6 < 4)
			{
				vEsCopyProgram(array[num5, num6], stRecipe.Program[num5].Program[num6]);
				num6 = checked(num6 + 1);
			}
			num5 = checked(num5 + 1);
		}
	}

	/// <summary>
	/// Packs a recipe into the low-res layout. Bytes 0–2 hold the flavors, byte 3 the icon index,
	/// and bytes 4–91 four 22-byte names. From byte 92 come 16 slots of 176 bytes each, which is 4
	/// mixin bytes plus four 43-byte cup records. The total is 92 + 16×176 = 2908 bytes.
	/// </summary>
	internal static unsafe void vEsCopyToLowResUiRecipe(_RECIPE* dest, ES_RECIPE source, ES_CONFIGURATION stCBRConfig)
	{
		int num = 0;
		while (num < 3)
		{
			*((byte*)dest + num) = source.Flavors[num];
			num = checked(num + 1);
		}
		*(sbyte*)((byte*)dest + 3) = (sbyte)(source.IconIndex & 0xFF);
		int num2 = 0;
		while (num2 < 4)
		{
			if (source.Name[num2] != null)
			{
				// Each name is truncated to 21 characters and zero-filled to 22, so it ends in at
				// least one zero byte. Each character keeps only its low byte.
				string text = szSetBTSString(source.Name[num2], stCBRConfig.Fonts[num2].Language);
				int i;
				for (i = 0; i < text.Length && i < 21; i = checked(i + 1))
				{
					*(sbyte*)((byte*)dest + num2 * 22 + 4 + i) = (sbyte)text[i];
				}
				if (i < 22)
				{
					while (i < 22)
					{
						*(sbyte*)((byte*)dest + num2 * 22 + 4 + i) = 0;
						i = checked(i + 1);
					}
				}
			}
			else
			{
				int j;
				for (j = 0; j < 22; j = checked(j + 1))
				{
					*(sbyte*)((byte*)dest + num2 * 22 + 4 + j) = 0;
				}
			}
			num2 = checked(num2 + 1);
		}
		int num3 = 0;
		while (num3 < 16)
		{
			int num4 = 0;
			while (num4 < 4)
			{
				*((byte*)dest + num3 * 176 + 92 + num4) = source.Program[num3].Mixins[num4];
				num4 = checked(num4 + 1);
			}
			int num5 = 0;
			while (num5 < 4)
			{
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4) = source.Program[num3].Program[num5].CupSize;
				int num6 = 0;
				while (num6 < 3)
				{
					// The quantity is divided by 10, converted, multiplied by 10, truncated, and
					// reduced to its low 8 bits. Example: a converted 3.47 becomes 34.7 and is
					// stored as 34. Converted values of 25.6 or more wrap around.
					double num7 = checked(source.Program[num3].Program[num5].FlavorQty[num6])/ 10.0;
					num7 = dLibUtilGramToOz(num7);
					*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 1 + num6) = (sbyte)((int)(uint)(num7 * 10.0) & 0xFF);
					num6 = checked(num6 + 1);
				}
				double num8 = checked((double)source.Program[num3].Program[num5].WaterQty) / 10.0;
				num8 = dLibUtilGramToOz(num8);
				*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 4) = (sbyte)((int)(uint)(num8 * 10.0) & 0xFF);
				// Ice uses the same tenth-precision conversion as water.
				num8 = checked(source.Program[num3].Program[num5].IceQty) / 10.0;
				num8 = dLibUtilGramToOz(num8);
				*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 5) = (sbyte)((int)(uint)(num8 * 10.0) & 0xFF);
				int num9 = 0;
				while (num9 < 4)
				{
					if (source.Program[num3].Program[num5].MixinQty[num9] != null)
					{
						// Mixin text is always converted with "English", unlike names, which use
						// each language's font setting.
						string text2 = szSetBTSString(source.Program[num3].Program[num5].MixinQty[num9], "English");
						int i;
						for (i = 0; i < text2.Length && i < 6; i = checked(i + 1))
						{
							*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 6 + num9 * 6 + i) = (sbyte)text2[i];
						}
						if (i < 6)
						{
							while (i < 6)
							{
								*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 6 + num9 * 6 + i) = 0;
								i = checked(i + 1);
							}
						}
					}
					else
					{
						int j;
						for (j = 0; j < 6; j = checked(j + 1))
						{
							*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 6 + num9 * 6 + j) = 0;
						}
					}
					num9 = checked(num9 + 1);
				}
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 30) = source.Program[num3].Program[num5].BlendPF.RpmT2B;
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 31) = source.Program[num3].Program[num5].BlendPF.Speed;
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 32) = source.Program[num3].Program[num5].BlendPF.DwellB;
				// MixM is packed the same way through the distance conversion. Example: 127
				// becomes 12.7, then the converted value times 10 is truncated to a byte.
				double num10 = checked(source.Program[num3].Program[num5].BlendPF.MixM) / 10.0;
				num10 = dLibUtilCentiMeterToInch(num10);
				*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 33) = (sbyte)((int)(uint)(num10 * 10.0) & 0xFF);
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 34) = source.Program[num3].Program[num5].BlendPF.DwellM;
				*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 35) = (sbyte)source.Program[num3].Program[num5].BlendPF.RepeatCount;
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 36) = source.Program[num3].Program[num5].MixPF.RpmT2B;
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 37) = source.Program[num3].Program[num5].MixPF.Speed;
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 38) = source.Program[num3].Program[num5].MixPF.DwellB;
				double num11 = checked(source.Program[num3].Program[num5].MixPF.MixM) / 10.0;
				num11 = dLibUtilCentiMeterToInch(num11);
				*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 39) = (sbyte)((int)(uint)(num11 * 10.0) & 0xFF);
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 40) = source.Program[num3].Program[num5].MixPF.DwellM;
				*(sbyte*)((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 41) = (sbyte)source.Program[num3].Program[num5].MixPF.RepeatCount;
				*((byte*)dest + num3 * 176 + 92 + num5 * 43 + 4 + 42) = source.Program[num3].Program[num5].hasBlendProfile;
				num5 = checked(num5 + 1);
			}
			num3 = checked(num3 + 1);
		}
	}

	/// <summary>
	/// Packs a recipe into the mid-res layout. It matches the low-res layout except that the names
	/// are 44 bytes (43 characters plus zero) converted with convertUnicodeToUtf8. Slots therefore
	/// start at byte 180, for a total of 180 + 16×176 = 2996 bytes.
	/// </summary>
	internal static unsafe void vEsCopyToMidResUiRecipe(_MRUI_RECIPE* dest, ES_RECIPE source, ES_CONFIGURATION stCBRConfig)
	{
		int num = 0;
		while (num < 3)
		{
			*((byte*)dest + num) = source.Flavors[num];
			num = checked(num + 1);
		}
		*(sbyte*)((byte*)dest + 3) = (sbyte)(source.IconIndex & 0xFF);
		int num2 = 0;
		while (num2 < 4)
		{
			if (source.Name[num2] != null)
			{
				// Each char of the converted string is written as one byte.
				string text = convertUnicodeToUtf8(source.Name[num2]);
				int i;
				for (i = 0; i < text.Length && i < 43; i = checked(i + 1))
				{
					*(sbyte*)((byte*)dest + num2 * 44 + 4 + i) = (sbyte)text[i];
				}
				if (i < 44)
				{
					while (i < 44)
					{
						*(sbyte*)((byte*)dest + num2 * 44 + 4 + i) = 0;
						i = checked(i + 1);
					}
				}
			}
			else
			{
				int j;
				for (j = 0; j < 44; j = checked(j + 1))
				{
					*(sbyte*)((byte*)dest + num2 * 44 + 4 + j) = 0;
				}
			}
			num2 = checked(num2 + 1);
		}
		int num3 = 0;
		while (num3 < 16)
		{
			int num4 = 0;
			while (num4 < 4)
			{
				*((byte*)dest + num3 * 176 + 180 + num4) = source.Program[num3].Mixins[num4];
				num4 = checked(num4 + 1);
			}
			int num5 = 0;
			while (num5 < 4)
			{
				*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4) = source.Program[num3].Program[num5].CupSize;
				int num6 = 0;
				while (num6 < 3)
				{
					double num7 = checked(source.Program[num3].Program[num5].FlavorQty[num6]) / 10.0;
					num7 = dLibUtilGramToOz(num7);
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 1 + num6) = (sbyte)((int)(uint)(num7 * 10.0) & 0xFF);
					num6 = checked(num6 + 1);
				}
				double num8 = checked((double)source.Program[num3].Program[num5].WaterQty) / 10.0;
				num8 = dLibUtilGramToOz(num8);
				*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 4) = (sbyte)((int)(uint)(num8 * 10.0) & 0xFF);
				num8 = checked(source.Program[num3].Program[num5].IceQty) / 10.0;
				num8 = dLibUtilGramToOz(num8);
				*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 5) = (sbyte)((int)(uint)(num8 * 10.0) & 0xFF);
				int num9 = 0;
				while (num9 < 4)
				{
					if (source.Program[num3].Program[num5].MixinQty[num9] != null)
					{
						string text2 = szSetBTSString(source.Program[num3].Program[num5].MixinQty[num9], "English");
						int i;
						for (i = 0; i < text2.Length && i < 6; i = checked(i + 1))
						{
							*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 6 + num9 * 6 + i) = (sbyte)text2[i];
						}
						if (i < 6)
						{
							while (i < 6)
							{
								*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 6 + num9 * 6 + i) = 0;
								i = checked(i + 1);
							}
						}
					}
					else
					{
						int j;
						for (j = 0; j < 6; j = checked(j + 1))
						{
							*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 6 + num9 * 6 + j) = 0;
						}
					}
					num9 = checked(num9 + 1);
				}
				// A non-negative extended index replaces the blend profile. Byte 30 gets the
				// marker value 223 and byte 31 the index. Bytes 32–35 are left untouched.
				if (source.Program[num3].Program[num5].ExtendedBlendPF >= 0)
				{
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 30) = unchecked((sbyte)223);
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 31) = (sbyte)source.Program[num3].Program[num5].ExtendedBlendPF;
				}
				else
				{
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 30) = source.Program[num3].Program[num5].BlendPF.RpmT2B;
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 31) = source.Program[num3].Program[num5].BlendPF.Speed;
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 32) = source.Program[num3].Program[num5].BlendPF.DwellB;
					double num10 = checked(source.Program[num3].Program[num5].BlendPF.MixM) / 10.0;
					num10 = dLibUtilCentiMeterToInch(num10);
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 33) = (sbyte)((int)(uint)(num10 * 10.0) & 0xFF);
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 34) = source.Program[num3].Program[num5].BlendPF.DwellM;
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 35) = (sbyte)source.Program[num3].Program[num5].BlendPF.RepeatCount;
				}
				// The extended mix profile uses the same scheme at bytes 36–37. In that case bytes
				// 38–42, including the hasBlendProfile byte, are left untouched.
				if (source.Program[num3].Program[num5].ExtendedMixPF >= 0)
				{
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 36) = unchecked((sbyte)223);
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 37) = (sbyte)source.Program[num3].Program[num5].ExtendedMixPF;
				}
				else
				{
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 36) = source.Program[num3].Program[num5].MixPF.RpmT2B;
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 37) = source.Program[num3].Program[num5].MixPF.Speed;
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 38) = source.Program[num3].Program[num5].MixPF.DwellB;
					double num11 = checked(source.Program[num3].Program[num5].MixPF.MixM) / 10.0;
					num11 = dLibUtilCentiMeterToInch(num11);
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 39) = (sbyte)((int)(uint)(num11 * 10.0) & 0xFF);
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 40) = source.Program[num3].Program[num5].MixPF.DwellM;
					*(sbyte*)((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 41) = (sbyte)source.Program[num3].Program[num5].MixPF.RepeatCount;
					*((byte*)dest + num3 * 176 + 180 + num5 * 43 + 4 + 42) = source.Program[num3].Program[num5].hasBlendProfile;
				}
				num5 = checked(num5 + 1);
			}
			num3 = checked(num3 + 1);
		}
	}

	/// <summary>
	/// Low-res category layout: byte 0 holds the icon index low byte, followed by four 22-byte
	/// names starting at byte 1. Each name is truncated to 21 characters with the per-language
	/// string conversion.
	/// </summary>
	internal static unsafe void vEsCopyToLowResUiCategory(_CATEGORY* dest, ES_CATEGORY source, ES_CONFIGURATION stCBRConfig)
	{
		*(sbyte*)dest = (sbyte)(source.IconIndex & 0xFF);
		int num = 0;
		while (num < 4)
		{
			if (source.Name[num] != null)
			{
				string text = szSetBTSString(source.Name[num], stCBRConfig.Fonts[num].Language);
				int i;
				for (i = 0; i < text.Length && i < 21; i = checked(i + 1))
				{
					*(sbyte*)((byte*)dest + 1 + num * 22 + i) = (sbyte)text[i];
				}
				// Zero-fills the rest of the 22-byte field, so an empty name leaves all 22 bytes
				// zero.
				if (i < 22)
				{
					while (i < 22)
					{
						*(sbyte*)((byte*)dest + 1 + num * 22 + i) = 0;
						i = checked(i + 1);
					}
				}
			}
			else
			{
				int j;
				for (j = 0; j < 22; j = checked(j + 1))
				{
					*(sbyte*)((byte*)dest + 1 + num * 22 + j) = 0;
				}
			}
			num = checked(num + 1);
		}
	}

	/// <summary>
	/// Mid-res category layout: byte 0 holds the icon index, followed by four 44-byte names
	/// starting at byte 1. Each name holds up to 43 characters from convertUnicodeToUtf8 and ends
	/// with at least one zero byte.
	/// </summary>
	internal static unsafe void vEsCopyToMidResUiCategory(_MRUI_CATEGORY* dest, ES_CATEGORY source, ES_CONFIGURATION stCBRConfig)
	{
		*(sbyte*)dest = (sbyte)(source.IconIndex & 0xFF);
		int num = 0;
		while (num < 4)
		{
			if (source.Name[num] != null)
			{
				string text = convertUnicodeToUtf8(source.Name[num]);
				int i;
				for (i = 0; i < text.Length && i < 43; i = checked(i + 1))
				{
					*(sbyte*)((byte*)dest + 1 + num * 44 + i) = (sbyte)text[i];
				}
				if (i < 44)
				{
					while (i < 44)
					{
						*(sbyte*)((byte*)dest + 1 + num * 44 + i) = 0;
						i = checked(i + 1);
					}
				}
			}
			else
			{
				int j;
				for (j = 0; j < 44; j = checked(j + 1))
				{
					*(sbyte*)((byte*)dest + 1 + num * 44 + j) = 0;
				}
			}
			num = checked(num + 1);
		}
	}
}
