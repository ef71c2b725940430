using System;
using System.IO;

namespace AllaRel
{
    /*
     *  SOLROVO menu file: configuration, 100 product/group entries and 2 day parts. It is
     *  stored as a binary file (BinaryWriter) starting with FILE_ID.
     */
    public class SOLROVO_MenuFile
    {
        public const string FILE_ID = "SOLROVO";

        public SOLROVO_Configuration config;
        public SOLROVO_Product[] products;
        public int productsCount;
        public SOLROVO_DayPart[] dayParts;

        public void write(BinaryWriter writer)
        {
            int i;

            writer.Write(FILE_ID);
            config.write(writer);
            writer.Write(productsCount);
            for (i = 0; i < 100; ++i)
            {
                products[i].write(writer);
            }
            for (i = 0; i < 2; ++i)
            {
                dayParts[i].write(writer);
            }
        }

        /*
         *  Reads the whole file into new objects; throws on a file of another kind
         */
        public void read(BinaryReader reader)
        {
            int i;

            if (reader.ReadString() != FILE_ID)
            {
                throw new InvalidDataException();
            }
            config = new SOLROVO_Configuration();
            config.read(reader);
            productsCount = reader.ReadInt32();
            products = new SOLROVO_Product[100];
            for (i = 0; i < 100; ++i)
            {
                products[i] = new SOLROVO_Product();
                products[i].read(reader);
            }
            dayParts = new SOLROVO_DayPart[2];
            for (i = 0; i < 2; ++i)
            {
                dayParts[i] = new SOLROVO_DayPart();
                dayParts[i].read(reader);
            }
        }
    }
}
