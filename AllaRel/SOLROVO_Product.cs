using System;
using System.IO;

namespace AllaRel
{
    /*
     *  One product (prodGroupFlag 112) or product group (prodGroupFlag 103) of a SOLROVO menu
     *  file. An id of 0 marks a free entry.
     */
    public class SOLROVO_Product
    {
        public uint id;                     /* Products 1..255, groups from 0x40000001 */
        public byte prodGroupFlag;
        public string name = "";            /* Up to 32 characters */
        public uint holdTime;               /* Seconds */
        public uint warnTime;               /* Seconds */
        public uint holdTemp;
        public uint prodTemp;
        public sbyte fanSpeed;              /* 0..100 */
        public sbyte lid;                   /* 0 None, 1 Solid, 2 Vented */
        public sbyte bottom;                /* 0 Normal, 1 False */
        public sbyte panSize;               /* 1 Small, 2 Large, 3 X Large */
        public uint[] productsList = new uint[8];  /* Group members, packed, 0 ends the list */
        public byte defaultProd;            /* Index of the default member in productsList */

        /// <summary>
        /// Record layout: 58 fixed bytes plus the length-prefixed name. The 58 bytes are id 4, flag
        /// 1, four uints of 4, four signed bytes, eight list slots of 4 and the default 1.
        /// </summary>
        public void write(BinaryWriter writer)
        {
            writer.Write(id);
            writer.Write(prodGroupFlag);
            writer.Write(name);
            writer.Write(holdTime);
            writer.Write(warnTime);
            writer.Write(holdTemp);
            writer.Write(prodTemp);
            writer.Write(fanSpeed);
            writer.Write(lid);
            writer.Write(bottom);
            writer.Write(panSize);
            // All 8 slots are written whether used or not, so the record length never depends on
            // group size. productsList must hold at least 8 entries.
            for (int i = 0; i < 8; ++i)
            {
                writer.Write(productsList[i]);
            }
            writer.Write(defaultProd);
        }

        /// <summary>
        /// Mirrors write field for field; reordering either side breaks every file.
        /// </summary>
        public void read(BinaryReader reader)
        {
            id = reader.ReadUInt32();
            prodGroupFlag = reader.ReadByte();
            name = reader.ReadString();
            holdTime = reader.ReadUInt32();
            warnTime = reader.ReadUInt32();
            holdTemp = reader.ReadUInt32();
            prodTemp = reader.ReadUInt32();
            fanSpeed = reader.ReadSByte();
            lid = reader.ReadSByte();
            bottom = reader.ReadSByte();
            panSize = reader.ReadSByte();
            // Fills the existing array in place, so it must still be at least 8 long.
            for (int i = 0; i < 8; ++i)
            {
                productsList[i] = reader.ReadUInt32();
            }
            defaultProd = reader.ReadByte();
        }
    }
}
