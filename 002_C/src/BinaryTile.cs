using System;
using System.IO;
using EvviRex.ObjectModel3D;

namespace EvviRex.Autogen
{
    /// <summary>
    /// Buffers the section body in memory so its byte count is known before the header is written.
    /// </summary>
    class RIFFSection
    {
        BinaryWriter content;
        public RIFFSection(string name){
            content = new BinaryWriter(new MemoryStream());
            Name = name;
        }
        /// <summary>
        /// Gets a binary writer to the section contents.
        /// </summary>
        public BinaryWriter Stream { get { return content; } }
        
        /// <summary>
        /// Gets/sets the name of the section
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Adds a single precision float to the content section.
        /// </summary>
        /// <param name="value">A single prevision float.</param>
        public void AddContent(float value)
        {
            content.Write(value);
        }
        /// <summary>
        /// Adds a double precision float to the content as a single precision float.
        /// </summary>
        /// <param name="value">Double precision float.</param>
        public void AddContent(double value)
        {
            // Values beyond float range become infinity, and the rest lose precision.
            AddContent(Convert.ToSingle(value));
        }
        /// <summary>
        /// Adds a null terminated string to the content section. The number of bytes
        /// are increased so that the total size will be a multiple of 4 bytes.
        /// </summary>
        /// <param name="value">A string.</param>
        public void AddContent(string value)
        {
            // The terminator is counted before padding, so "abcde" becomes 6 characters plus 2 pad
            // characters (8 in all), while "abc" needs none.
            value = value + '\0';
            int numberExtra = value.Length % 4; 
            if (numberExtra > 0)
            {
                for (int i=0; i < 4-numberExtra; i++)
                {
                    value = value + '\0';
                }
            }
            // Padding counts characters, so the total is a multiple of 4 bytes only when every
            // character encodes to one byte.
            content.Write(value.ToCharArray());
        }
        /// <summary>
        /// Adds a GUID to the content.
        /// </summary>
        /// <param name="value">A GUID</param>
        public void AddContent(Guid value)
        {
            content.Write(value.ToByteArray());
        }
        /// <summary>
        /// Adds an integer to the content
        /// </summary>
        /// <param name="value">An integer.</param>
        public void AddContent(int value)
        {
            content.Write(value);
        }
        /// <summary>
        /// Adds an unsigned integer to the content.
        /// </summary>
        /// <param name="value">An unsigned integer.</param>
        public void AddContent(uint value)
        {
            content.Write(value);
        }
        /// <summary>
        /// Gets the length of the section.
        /// </summary>
        public int Length
        {
            get
            {
                int length = System.Convert.ToInt32(content.BaseStream.Length);
                // The 8 covers the header written by WriteToStream: the name characters plus a
                // 4-byte length. This holds only for a 4-character single-byte name.
                return length + 8;
            }
        }
        /// <summary>
        /// Writes the finalized section to a binary writer stream.
        /// </summary>
        /// <param name="stream">A writable binary stream.</param>
        public void WriteToStream(BinaryWriter stream)
        {
            stream.Write(Name.ToCharArray());
            int length = System.Convert.ToInt32(content.BaseStream.Length);
            // The stored length excludes the header, unlike the Length property.
            stream.Write(length);
            byte[] buffer = new byte[length];
            // The writer leaves the position at the end, so rewind first. Reading the whole stream
            // moves it back to the end, so later AddContent calls still append.
            content.BaseStream.Position = 0;
            content.BaseStream.Read(buffer, 0, length);
            stream.Write(buffer);
        }
    }
}
