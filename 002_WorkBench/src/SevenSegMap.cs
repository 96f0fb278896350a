using Define.Utilities;

namespace WorkBench
{
    // definition of segments:
    //    A
    //   F B
    //    G
    //   E C
    //    D   H

    public static class SevenSegMap
    {
        private const byte S7A = 0x01;
        private const byte S7B = 0x02;
        private const byte S7C = 0x04;
        private const byte S7D = 0x08;
        private const byte S7E = 0x10;
        private const byte S7F = 0x20;
        private const byte S7G = 0x40;
        private const byte S7H = 0x80;

        private static byte[] disp_7sPattern = new byte[] {
			// 0				      1					2						3				4					5				6					7
			S7A|S7B|S7C|S7D|S7E|S7F, S7B|S7C, S7A|S7B|S7D|S7E|S7G, S7A|S7B|S7C|S7D|S7G, S7B|S7C|S7F|S7G, S7A|S7C|S7D|S7F|S7G, S7A|S7C|S7D|S7E|S7F|S7G, S7A|S7B|S7C, 
			// 8				9					10 "A"			    11 "b"				12 "C"				13 "d"				14 "E"				15 "F"
			S7A|S7B|S7C|S7D|S7E|S7F|S7G, S7A|S7B|S7C|S7D|S7F|S7G, S7A|S7B|S7C|S7E|S7F|S7G, S7C|S7D|S7E|S7F|S7G, S7A|S7D|S7E|S7F, S7B|S7C|S7D|S7E|S7G, S7A|S7D|S7E|S7F|S7G, S7A|S7E|S7F|S7G,
			// 16 Neg			17 "Blank"	        18 "L"	            19 "N"			    20 "O"				21 "R"				22 "U"				23 "V"	
			S7G, 0, S7D|S7E|S7F, S7C|S7E|S7G, S7C|S7D|S7E|S7G, S7E|S7G, S7C|S7D|S7E, S7B|S7C|S7D|S7E|S7F,
			// 24 Neg1
			S7B|S7C|S7G
		};

        private static string[] disp_7segChars = new string[] {
			"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", 
            "A", "B", "C", "D", "E", "F", "Neg", "Blank", "L",
            "N", "O", "R", "U", "V", "Neg1"};

        // NAME: GetCharFromByte
        // PURPOSE: Returns character byte to be used to display on the seven segment LCD. 
        // INPUTS: val - byte value received within every 128 byte packet
        //         stVal - the character to be returned
        //         hasDP - whether or not the value has a decimal point
        // RETURN: true, if character byte is known, else false.
        public static bool GetCharFromByte(byte val, ref string stVal, ref bool hasDP)
        {
            // Bit 7 (H) is the decimal point; it is taken out here and masked off, so the lookup
            // matches only segments A to G.
            hasDP = Helper.IsBitSet(7, (uint)val);
            byte tempVal = (byte)(val & (byte)127);

            int charIndex = -1;

            // The first matching pattern wins; each pattern in the table is distinct, so the order
            // does not change the result.
            for (int i = 0; i < disp_7sPattern.Length; i++)
            {
                if (tempVal == disp_7sPattern[i])
                {
                    charIndex = i;
                    break;
                }
            }
            // On no match stVal is left unchanged, though hasDP has already been set.
            if (charIndex == -1)
            {
                //No matching value, do nothing.
                return false;
            }
            else
            {
                stVal = disp_7segChars[charIndex];
                
            }
            return true;
        }
    };
};
