/*
 * Holds the unit settings of a menu file and stores them in binary form. write and read handle the
 * fields in the same fixed order, so a read only lines up with data that write produced.
 */
using System;
using System.IO;

namespace AllaRel
{
    /*
     *  Unit configuration of a SOLROVO menu file, edited by frmConfig
     */
    public class SOLROVO_Configuration
    {
        public byte systemConfig;           /* Unit model, codes 5..12 */
        public bool useFirst;
        public bool useGroupDots;
        public bool splitView;
        public bool individualDayParts;
        public byte fontSize;               /* 24..48 */
        public byte language;               /* 0 English, 1 Spanish */
        /// <summary>
        /// Starts empty so a new object can be written, since BinaryWriter.Write throws on a null
        /// string.
        /// </summary>
        public string productsMd5 = "";     /* md5 of the product names, hex */

        public void write(BinaryWriter writer)
        {
            writer.Write(systemConfig);
            writer.Write(useFirst);
            writer.Write(useGroupDots);
            writer.Write(splitView);
            writer.Write(individualDayParts);
            writer.Write(fontSize);
            writer.Write(language);
            // The string goes out with a length prefix, which ReadString uses to find where it
            // ends.
            writer.Write(productsMd5);
        }

        /// <summary>
        /// Any change of order here or in write shifts every later field of the file.
        /// </summary>
        public void read(BinaryReader reader)
        {
            systemConfig = reader.ReadByte();
            useFirst = reader.ReadBoolean();
            useGroupDots = reader.ReadBoolean();
            splitView = reader.ReadBoolean();
            individualDayParts = reader.ReadBoolean();
            fontSize = reader.ReadByte();
            language = reader.ReadByte();
            productsMd5 = reader.ReadString();
        }
    }
}
