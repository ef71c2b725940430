using System;
using System.IO;

namespace AllaRel
{
    /*
     *  One day part (breakfast, lunch/dinner): 10 zone rows of 3 slots holding product or
     *  group ids, 0 is an empty slot
     */
    public class SOLROVO_DayPart
    {
        public uint[,] productsList = new uint[10, 3];

        public void write(BinaryWriter writer)
        {
            for (int i = 0; i < 10; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    writer.Write(productsList[i, j]);
                }
            }
        }

        public void read(BinaryReader reader)
        {
            for (int i = 0; i < 10; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    productsList[i, j] = reader.ReadUInt32();
                }
            }
        }
    }
}
