/*
 * Static helpers that use the Modbus wrapper TcpRtuWrap to read a meter and its plug-in input
 * modules into string DataTables for display, and to write values, serial numbers and calibration
 * back. Each method that takes an IM number first writes that number to the moduleSelect register,
 * and the reads and writes that follow address that module. The read-only paths return with that
 * module still selected. The write paths then set moduleSelect back to 0 and write 1 to
 * modules_SaveFlash to commit. Raw words are decoded as two's-complement where signed, and 32-bit
 * floats and serial numbers are built from a low word followed by a high word.
 */
using System;
using Define.Utilities;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Define.ModbusMaster;

namespace WorkBench {
  /// <summary>
  /// Holds no mutable state: every member is static and the only fields are the description tables.
  /// Results therefore depend only on the arguments and on what the device currently holds, such as
  /// which module is selected.
  /// </summary>
  class ComFunctions {
    /// <summary>
    /// Reads the model name as three registers of text and classifies it by prefix. meterType is
    /// reset to NULL first, so after any false return the caller holds NULL. True means one of the
    /// two known prefixes matched.
    /// </summary>
    public static bool GetMeterType(ref MeterType meterType) {
      meterType = MeterType.NULL;
      string typeString = "";
      int reg = RegMaps.RegMap_Zen16.modelName;
      int regCount = 3;
      bool good = TcpRtuWrap.ReadTextRegisters(reg, regCount, ref typeString);
      if (!good) return false;

      string sub3 = "";
      string sub4 = "";
      try {
        // A prefix is taken only when the text is longer than it; otherwise the whole text is
        // used, so a name of exactly "A16" or "GF40" still matches. If the read left the string
        // null, Length throws here, the catch logs it, and both prefixes stay empty, which ends in
        // a false return.
        sub3 = (typeString.Length > 3) ? typeString.Substring(0, 3) : typeString;
        sub4 = (typeString.Length > 4) ? typeString.Substring(0, 4) : typeString;
      } catch (Exception sube) {
        Debug.WriteLine("Error getting substring\n" + sube.ToString());
      }

      // A16 is tested before GF40, so any name starting with A16 is ZEN16 whatever follows it.
      if (sub3 == "A16") meterType = MeterType.ZEN16;
      else if (sub4 == "GF40") meterType = MeterType.GF40;
      else {
        Debug.WriteLine("meterType.sub did not match\nsub3: " + sub3 + "\nsub4: " + sub4);
        return false;
      }

      return true;
    }


    /// <summary>
    /// Selects module IM, reads five register blocks and returns a five-column string table with
    /// one row per displayed value: 14 + 2 + 29 + 64 single-register rows plus 29 float rows from
    /// register pairs, 138 rows in all. It returns null if the select or any read fails, or if
    /// something outside the per-row handlers throws. anyErrors becomes true on a thrown exception
    /// or a row that could not be formatted. A plain read failure returns null with anyErrors still
    /// false.
    /// </summary>
    public static DataTable PopulateRegisterTable(int IM, ref bool anyErrors) {
      anyErrors = false;
      try {
        bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);


        // Each start value is a device register address, and the Register column shows it plus
        // 36929: 3136 displays as 40065, and 3072 as 40001. The same offset holds for all five
        // blocks. Each array's length equals the count read and the row count of the matching
        // description table.
        int eightStartReg = 3136;
        ushort[] eightData = new ushort[14];

        int ushortOthStartReg = 3072;
        ushort[] ushortOthData = new ushort[2];

        int ushortMoreStartReg = 3079;
        ushort[] ushortMoreData = new ushort[29];

        int linStartReg = 3327;
        ushort[] linData = new ushort[64];

        int fl32StartReg = 3200;
        ushort[] fl32Data = new ushort[58];


        //get required data from the IM
        if (good) good = TcpRtuWrap.ReadRegisterBlock(ref eightData, eightStartReg, 14);
        // Each read runs only if every earlier step succeeded, so the first failure stops all
        // further traffic and leaves good false.
        if (good) good = TcpRtuWrap.ReadRegisterBlock(ref ushortOthData, ushortOthStartReg, 2);
        if (good) good = TcpRtuWrap.ReadRegisterBlock(ref ushortMoreData, ushortMoreStartReg, 29);
        if (good) good = TcpRtuWrap.ReadRegisterBlock(ref linData, linStartReg, 64);
        if (good) good = TcpRtuWrap.ReadRegisterBlock(ref fl32Data, fl32StartReg, 58);


        #region add data to datatable
        // The table is set up before good is checked, but it is returned only when every read
        // succeeded.
        DataTable dt = new DataTable();
        dt.Columns.Add("Register", typeof(string));
        dt.Columns.Add("Value", typeof(string));
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Desc", typeof(string));
        dt.Columns.Add("Data Type", typeof(string));

        // Rows are added block by block in the order below and are not sorted by register, so the
        // block shown from 40065 comes before the one from 40001.
        if (good) {
          int regCount;

          //add eight elements
          regCount = 40065;
          // The eight-bit block is printed as raw unsigned words; the whole 16-bit value is shown,
          // with no masking to the low byte.
          for (int i = 0; i < 14; i++) {
            try {
              dt.Rows.Add(
                regCount.ToString(),
                eightData[i].ToString(),
                eightBitDescList[i, 0],
                eightBitDescList[i, 1],
                eightBitDescList[i, 2]);

              regCount++;
            } catch {
              anyErrors = true;
              Debug.WriteLine("Error adding eightbit[" + i.ToString() + "] to DGV");
              // A row that fails to format is still added, with the placeholder value 999, and the
              // counter still advances. Later rows therefore keep their register numbers, and the
              // table keeps exactly one row per register; the blocks below handle failures the
              // same way.
              dt.Rows.Add(regCount.ToString(),
                    "999",
                    eightBitDescList[i, 0],
                    eightBitDescList[i, 1],
                    eightBitDescList[i, 2]);

              regCount++;
            }
          }


          //add ushort data (Unsigned/Signed, thus different)
          regCount = 40001;
          for (int i = 0; i < 2; i++) {
            try {
              // Index 0 (40001) is printed unsigned and index 1 (40002) signed, matching the Data
              // Type text in ushortOthDescList.
              if (i == 0) {
                dt.Rows.Add(
                  regCount.ToString(),
                  ushortOthData[i].ToString(),
                  ushortOthDescList[i, 0],
                  ushortOthDescList[i, 1],
                  ushortOthDescList[i, 2]);
              } else if (i == 1) {
                //Negative number translation for Signed data
                ushort tmp1 = ushortOthData[i];
                // Two's-complement decode: above 0x7FFF the value becomes -(0xFFFF - raw + 1),
                // i.e. raw - 65536. So 0xFFFE (65534) gives -2 and 0x8000 gives -32768, while
                // 0x7FFF and below pass through unchanged.
                int signedNum = (tmp1 > 0x7fff) ? (int)(0xffff - tmp1 + 1) * -1 : (int)tmp1;
                dt.Rows.Add(regCount.ToString(),
                      signedNum.ToString(),
                      ushortOthDescList[i, 0],
                      ushortOthDescList[i, 1],
                      ushortOthDescList[i, 2]);
              }

              regCount++;
            } catch (Exception exc) {
              Debug.WriteLine("Error in PopulateRegisterTable(): " + exc.ToString());
              anyErrors = true;
              Debug.WriteLine("Error adding ushortOth[" + i.ToString() + "] to DGV");
              dt.Rows.Add(regCount.ToString(),
                    "999",
                    ushortOthDescList[i, 0],
                    ushortOthDescList[i, 1],
                    ushortOthDescList[i, 2]);

              regCount++;
            }
          }//closing for


          //add ushort data moreee!!!
          regCount = 40008;
          for (int i = 0; i < 29; i++) {
            try {
              // Index 8 is device register 3087, shown as 40016, and it is the only word in this
              // block printed unsigned. Indexes 13 and 14 are registers 3092 and 3093, the
              // serial-number words that the serial methods below read and write directly.
              if (i == 8) {//firmware revision number
                dt.Rows.Add(
                  regCount.ToString(),
                  ushortMoreData[i].ToString(),
                  ushortMoreDescList[i, 0],
                  ushortMoreDescList[i, 1],
                  ushortMoreDescList[i, 2]);
              } else {
                ushort tmp1 = ushortMoreData[i];
                int signedNum = (tmp1 > 0x7fff) ? (int)(0xffff - tmp1 + 1) * -1 : (int)tmp1;
                dt.Rows.Add(regCount.ToString(),
                      signedNum.ToString(),
                      ushortMoreDescList[i, 0],
                      ushortMoreDescList[i, 1],
                      ushortMoreDescList[i, 2]);
              }

              regCount++;
            } catch (Exception exc) {
              Debug.WriteLine("Error in PopulateRegisterTable(): " + exc.ToString());
              anyErrors = true;
              Debug.WriteLine("Error adding ushortMore[" + i.ToString() + "] to DGV");
              dt.Rows.Add(regCount.ToString(),
                    "999",
                    ushortMoreDescList[i, 0],
                    ushortMoreDescList[i, 1],
                    ushortMoreDescList[i, 2]);

              regCount++;
            }
          }//closing for


          //add LINTABLE data
          regCount = 40256;
          for (int i = 0; i < 64; i++) {
            try {
              ushort tmp2 = linData[i];
              int signedNum;
              // The 64 linearization words are 32 input points followed by 32 output points, all
              // decoded as signed. This if/else gives the same numbers as the conditional
              // expression used in the earlier blocks.
              if (tmp2 > 0x7fff) {	//if a signed number set to negative
                signedNum = 0xffff - tmp2 + 1;
                signedNum *= -1;
              } else signedNum = (int)tmp2;
              dt.Rows.Add(regCount.ToString(),
                    signedNum.ToString(),
                    linTableDescList[i, 0],
                    linTableDescList[i, 1],
                    linTableDescList[i, 2]);

              regCount++;
            } catch (Exception exc) {
              Debug.WriteLine("Error in PopulateRegisterTable(): " + exc.ToString());
              anyErrors = true;
              Debug.WriteLine("Error adding linData[" + i.ToString() + "] to DGV");
              dt.Rows.Add(regCount.ToString(),
                    "999",
                    linTableDescList[i, 0],
                    linTableDescList[i, 1],
                    linTableDescList[i, 2]);
              regCount++;
            }
          }//closing for


          //add 32 bit float data
          regCount = 40129;
          // Each float spans two registers, so i steps by 2 over 58 words, giving 29 values. The
          // description row is i / 2, and the displayed register advances by 2: 40129, 40131, ...
          // 40185.
          for (int i = 0; i < 58; i += 2) {
            try {
              ushort lsw = fl32Data[i];
              ushort msw = fl32Data[i + 1];
              byte[] lswBytes = BitConverter.GetBytes(lsw);
              byte[] mswBytes = BitConverter.GetBytes(msw);
              // The first register is the low word, so its two bytes go first, followed by the
              // high word's two bytes; BitConverter on a little-endian host reads this as one IEEE
              // single. Example: words 0x0000 then 0x3F80 give bytes 00 00 80 3F, which is 1.0.
              byte[] bytes = new byte[] { lswBytes[0], lswBytes[1], mswBytes[0], mswBytes[1] };
              float fVal = BitConverter.ToSingle(bytes, 0);
              // The "R" round-trip format prints enough digits that parsing the text gives back
              // exactly the same float.
              string strFloat = fVal.ToString("R");


              dt.Rows.Add(regCount.ToString(),
                    strFloat,
                    fl32DescList[i / 2, 0],
                    fl32DescList[i / 2, 1],
                    fl32DescList[i / 2, 2]);

              regCount += 2;
            } catch (Exception exc) {
              Debug.WriteLine("Error in PopulateRegisterTable(): " + exc.ToString());
              anyErrors = true;
              dt.Rows.Add(regCount.ToString(),
                    "999",
                    fl32DescList[i / 2, 0],
                    fl32DescList[i / 2, 1],
                    fl32DescList[i / 2, 2]);

              regCount += 2;
            }
          }//closing for


          return dt;
        }//closing if(good)

        #endregion      


        // Reached only when good is false: the select or one of the reads failed, and no rows were
        // built.
        return null;
      } catch (Exception exc) {
        // Exceptions that escape the row loops, for example from the transport calls or from the
        // table setup, end up here. They set anyErrors and return null, the same return value as a
        // read failure.
        anyErrors = true;
        Debug.WriteLine("Error populating dgv for IM: " + IM.ToString() + "\n" + exc.ToString());
        return null;
      }
    }


    /// <summary>
    /// Writes one 16-bit word to a register of module IM and, when saveFlash is set, commits it to
    /// flash. regLessOne is used unchanged as the block-write start address; unlike WriteCalibToIM,
    /// no offset is applied here. Each step runs only if the previous one succeeded, and the return
    /// value is the result of the last step attempted.
    /// </summary>
    public static bool WriteSingleValToIM(int IM, int regLessOne, ushort val, bool saveFlash) {
      Debug.WriteLine("Inside WriteSingleValToIM.... saveFlash: " + saveFlash.ToString());
      //sets the currently selected IM
      bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);

      //write value back
      if (good) {
        int startReg = regLessOne;
        int numReg = 1;
        ushort[] data = new ushort[1];
        data[0] = val;
        good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
      }

      //save to flash
      if (saveFlash && good) {
        //Change IM back to 0 before saving to flash
        good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, 0);

        if (good) {
          // The save is a single 1 written to modules_SaveFlash while module 0 is selected. It
          // runs only after the data write succeeded, so a failed write never triggers a save.
          int startReg = RegMaps.RegMap_Zen16.modules_SaveFlash;
          int numReg = 1;
          ushort[] data = new ushort[1];
          data[0] = 1;
          good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
        }
      }//closing save to flash

      return good;
    }


    /// <summary>
    /// Two-word variant for 32-bit values: lsw goes to regLessOne and msw to the register after it,
    /// the same low-then-high order used when decoding floats. Selection, flash save and the return
    /// value behave as in the one-word overload.
    /// </summary>
    public static bool WriteSingleValToIM(int IM, int regLessOne, ushort lsw, ushort msw, bool saveFlash) {
      Debug.WriteLine("Inside WriteSingleValToIM.... saveFlash: " + saveFlash.ToString());
      //sets the currently selected IM
      bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);

      //write value back
      if (good) {
        int startReg = regLessOne;
        int numReg = 2;
        ushort[] data = new ushort[2];
        data[0] = lsw;
        data[1] = msw;
        good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
      }

      //save to flash
      if (saveFlash && good) {
        //Change IM back to 0 before saving to flash
        good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, 0);

        if (good) {
          int startReg = RegMaps.RegMap_Zen16.modules_SaveFlash;
          int numReg = 1;
          ushort[] data = new ushort[1];
          data[0] = 1;
          good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
        }
      }//closing save to flash

      return good;
    }


    /// <summary>
    /// Builds a table for the GF40 meter from a list of registers instead of fixed blocks, with no
    /// module selected. Each entry holds the name at [0], a type code at [1], a one-based register
    /// number at [2] and a description at [3]. dt is replaced before anything is read, so on a
    /// false return the caller keeps the rows added before the failing read.
    /// </summary>
    public static bool ReadCalibRegs_GF40(List<string[]> processedRegInfo, ref DataTable dt) {
      dt = new DataTable();
      dt.Columns.Add("Register", typeof(string));
      dt.Columns.Add("Value", typeof(string));
      dt.Columns.Add("Name", typeof(string));
      dt.Columns.Add("Desc", typeof(string));
      dt.Columns.Add("Data Type", typeof(string));

      for (int i = 0; i < processedRegInfo.Count; i++) {
        regType rt = regType.NULL;
        string rtDesc = "";

        //figure out what data type this register is
        try {
          // The type is the second character of the code string, so a code such as "x7" selects
          // F32. A code shorter than two characters throws here and is caught below. A character
          // with no case, or 6, leaves the type NULL.
          string strTemp = processedRegInfo[i][1].Substring(1, 1);
          switch (strTemp) {
            case "0": rt = regType.U8; rtDesc = "8-bit Unsigned"; break;
            case "1": rt = regType.S8; rtDesc = "8-bit Signed"; break;
            case "2": rt = regType.U16; rtDesc = "16-bit Unsigned"; break;
            case "3": rt = regType.S16; rtDesc = "16-bit Signed"; break;
            case "4": rt = regType.U32; rtDesc = "32-bit Unsigned"; break;
            case "5": rt = regType.S32; rtDesc = "32-bit Signed"; break;
            case "6": rt = regType.NULL; break;//pushbutton							//there are no 6.5 specifications
            case "7": rt = regType.F32; rtDesc = "32-bit Float"; break;
          }
        } catch (Exception exc) {
          Debug.WriteLine("Couldn't get the data type from the csv file at:\nstring: " + processedRegInfo[i][1] + "\n\n");
          Debug.WriteLine(exc.ToString());
          rt = regType.NULL;
        }


        // Entries with no usable type are skipped without adding a row, so the table can have
        // fewer rows than the list has entries.
        if (rt == regType.NULL) continue;


        //get the data from the meter
        int reg = Convert.ToInt32(processedRegInfo[i][2]);
        int numOfRegs = 1;
        if ((rt == regType.F32) || (rt == regType.U32) || (rt == regType.S32))
          numOfRegs = 2;
        Debug.WriteLine("Attempting to read reg " + reg + " for " + numOfRegs + " regs");
        ushort[] data = null;
        // The list holds one-based numbers, so the read starts at reg - 1, while the Register
        // column still shows the one-based reg. The first failed read returns false at once, and
        // the remaining entries are not read.
        if (!TcpRtuWrap.ReadRegisterBlock(ref data, reg - 1, numOfRegs))
          return false;
        string strVal = "";
        switch (rt) {
          // U8 and U16 print the whole word; S8 first narrows it to the low byte and then signs
          // it. The 32-bit cases pass both words to MyConvert, which defines how they are
          // combined.
          case regType.U8: strVal = data[0].ToString(); break;
          case regType.S8: strVal = MyConvert.U8_to_S8((byte)data[0]).ToString(); break;
          case regType.U16: strVal = data[0].ToString(); break;
          case regType.S16: strVal = MyConvert.U16_to_S16(data[0]).ToString(); break;
          case regType.U32: strVal = MyConvert.TwoU16s_to_U32(data).ToString(); break;
          case regType.S32: int tmp = MyConvert.TwoU16s_to_S32(data); strVal = tmp.ToString(); break;
          case regType.F32: strVal = MyConvert.TwoU16s_to_Float(data).ToString(); break;
        }

        dt.Rows.Add(
          reg.ToString(),
          strVal,
          processedRegInfo[i][0],//name
          processedRegInfo[i][3],//desc
          rtDesc//data type
         );
      }

      return true;
    }


    /// <summary>
    /// Selects module IM and returns its serial number from registers 3092 and 3093 as decimal
    /// text. It returns an empty string if the select or the read fails or throws. Here anyErrors
    /// holds the success result of the last transport call, so true means the step worked.
    /// </summary>
    public static string ReadSerialNumberForSelectedIM(int IM) {
      bool anyErrors = true;
      string serialNum = "";

      #region read registers
      int serialStartReg = 3092;
      ushort[] serialData = new ushort[2];

      try {
        anyErrors = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);
        if (anyErrors) anyErrors = TcpRtuWrap.ReadRegisterBlock(ref serialData, serialStartReg, 2);
      } catch (Exception exc) {
        Debug.WriteLine("Error in GetSerialNumberForSelectedIM:\n" + exc.ToString());
        return "";
      }
      #endregion

      #region convert serial number
      // The conversion runs only when the select and the read both returned true; otherwise
      // serialNum stays empty.
      if (anyErrors) {
        ushort lsw = 0;
        ushort msw = 0;
        int serial = -1;
        try {
          lsw = serialData[0];
          msw = serialData[1];
          // The serial is the low word plus the high word shifted left 16, as a signed int: words
          // 0x1234 and 0x0001 give 70196. A high word of 0x8000 or more makes the int negative, so
          // the text starts with a minus sign, unlike the uint result in ReadSerialNumberForIM.
          serial = lsw + (msw << 16);
          serialNum = serial.ToString();
        } catch (Exception exc) {
          Debug.WriteLine("Error with serialNumber in GetSerialNumberForSelectedIM()\n");
          Debug.WriteLine(exc.ToString() + "\n");
        }
      }
      #endregion

      return serialNum;
    }


    /// <summary>
    /// Writes serial into registers 3092 and 3093 of module IM, then saves to flash. anyErrors is
    /// set to true and never changed, so the flash save runs whenever the select and the write
    /// succeed; there is no option to skip it.
    /// </summary>
    public static bool WriteSerialNumberForSelectedIM(int IM, int serial) {
      bool anyErrors = true;
      // BitConverter splits the int into bytes in host order, so on a little-endian host bytes 0–1
      // are the low word and bytes 2–3 the high word, the inverse of the read methods' decoding. A
      // negative serial is written as its two's-complement bit pattern.
      byte[] numBytes = BitConverter.GetBytes(serial);
      ushort lsw = BitConverter.ToUInt16(numBytes, 0);
      ushort msw = BitConverter.ToUInt16(numBytes, 2);

      //write new serial number
      bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);
      if (good) {
        int startReg = 3092;
        int numReg = 2;
        ushort[] data = new ushort[2];
        data[0] = lsw;
        data[1] = msw;
        good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
      }


      //save to flash
      if (anyErrors && good) {
        //Change IM back to 0 before saving to flash
        good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, 0);


        if (good) {
          int startReg = RegMaps.RegMap_Zen16.modules_SaveFlash;
          int numReg = 1;
          ushort[] data = new ushort[1];
          data[0] = 1;
          good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
        }
      }//closing save to flash

      return good;
    }


    /// <summary>
    /// Selects module IM and reads the scale/offset words, the float calibration block and the
    /// serial words. It returns a two-column Register/Value table, or null if any step fails.
    /// IMserial is set only on success. Displayed register numbers use the same +36929 offset as
    /// PopulateRegisterTable.
    /// </summary>
    public static DataTable ReadCalibrationRegisters(int IM, ref uint IMserial) {
      //set IM, return null right away if there is an error
      bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);


      #region populate data block
      // Registers 3086–3089 are indexes 7–10 of the block PopulateRegisterTable reads from 3079,
      // displayed there as 40015–40018.
      int startReg = 3086;
      ushort[] scales_offsets = new ushort[4];


      int startReg1 = 3200;
      ushort[] floats = new ushort[58];


      int startReg2 = 3092;
      ushort[] serial = new ushort[2];


      if (good)
        good = TcpRtuWrap.ReadRegisterBlock(ref scales_offsets, startReg, 4);
      if (good)
        good = TcpRtuWrap.ReadRegisterBlock(ref floats, startReg1, 58);
      if (good)
        good = TcpRtuWrap.ReadRegisterBlock(ref serial, startReg2, 2);
      #endregion


      if (good) {
        DataTable dt = new DataTable();
        dt.Columns.Add("Register", typeof(string));
        dt.Columns.Add("Value", typeof(string));

        #region populate data table
        //populate scale/offsets (#1-4)
        int regCount = 40015;
        // All four words are decoded as signed, but index 1 (register 3087, shown as 40016 and
        // labelled Firmware Version in ushortMoreDescList) is left out, so this loop adds three
        // rows. regCount still advances, so the next row is 40017.
        for (int i = 0; i < 4; i++) {
          ushort tmp = scales_offsets[i];
          int val;
          if (tmp > 0x7fff) {
            val = 0xffff - tmp + 1;
            val *= -1;
          } else
            val = tmp;
          if (i != 1)
            dt.Rows.Add(regCount.ToString(), val.ToString());
          regCount++;
        }


        //populate floats (#5-33)
        regCount = 40129;
        for (int i = 0; i < 58; i += 2) {
          ushort lsw = floats[i];
          ushort msw = floats[i + 1];
          byte[] lswBytes = BitConverter.GetBytes(lsw);
          byte[] mswBytes = BitConverter.GetBytes(msw);
          byte[] bytes = new byte[] { lswBytes[0], lswBytes[1], mswBytes[0], mswBytes[1] };
          float fVal = BitConverter.ToSingle(bytes, 0);
          string strFloat = fVal.ToString("R");


          // i == 16 is the ninth float, at 40145, labelled CJC gain Cal in fl32DescList. It is not
          // added, so 28 of the 29 floats appear and the table holds 31 rows in all.
          if (i != 16)
            dt.Rows.Add(regCount.ToString(), strFloat);
          regCount += 2;
        }


        //get the serial number
        try {
          // Uses the same low-plus-shifted-high composition as the other serial readers, cast to
          // uint, so a high word of 0x8000 or more yields a large positive number.
          IMserial = (uint)(serial[0] + (serial[1] << 16));
        } catch (Exception exc) {
          Debug.WriteLine("Error with serialNumber in PopulateRegisterTable()\n");
          Debug.WriteLine("IM: " + IM.ToString());
          Debug.WriteLine(exc.ToString() + "\n");
        }

        return dt;
        #endregion
      } else   //if (good)
        return null;     //data block fetch was not good
    }


    /// <summary>
    /// Selects module IM and reads the serial words at 3092–3093 into serial as an unsigned value.
    /// serial is left untouched if the select or the read fails, and the returned bool tells
    /// whether it was set.
    /// </summary>
    public static bool ReadSerialNumberForIM(int IM, ref uint serial) {
      //set the current IM
      bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);
      int startReg = 3092;
      ushort[] data = new ushort[2];
      if (good)
        good = TcpRtuWrap.ReadRegisterBlock(ref data, startReg, 2);


      if (good) {
        try {
          serial = (uint)(data[0] + (data[1] << 16));
        } catch (Exception exc) {
          Debug.WriteLine("Error with serialNumber in GetSerialNumberForIM()\n");
          Debug.WriteLine("IM: " + IM.ToString());
          Debug.WriteLine(exc.ToString() + "\n");
          return false;
        }
      }

      return good;
    }


    /// <summary>
    /// Writes three 16-bit values and 28 floats from the first row of tbl to module IM, then saves
    /// to flash. Columns 1–3 hold integers and columns 4–31 floats; column 0 is not read. Each
    /// column's name is a displayed register number, turned back into a device address by
    /// subtracting moduleTarget_Offset and 1. These counts match the three scale/offset rows and 28
    /// float rows that ReadCalibrationRegisters returns.
    /// </summary>
    public static bool WriteCalibToIM(int IM, DataTable tbl) {
      //sets the currently selected IM
      bool good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, (ushort)IM);

      #region scales/offsets
      for (int i = 1; i < 4; i++) {
        // good gates every iteration, so after the first failed write the remaining columns are
        // skipped and no flash save follows.
        if (good) {
          // Convert.ToInt32 throws on text that is not a whole number. Nothing here catches it, so
          // the exception leaves the method, and registers written before it stay written.
          int tmp = Convert.ToInt32(tbl.Rows[0][i].ToString());
          // Inverse of the signed decode: a negative value is stored as 0xFFFF - |tmp| + 1, so -2
          // becomes 65534 (0xFFFE). Non-negative values are cast directly.
          ushort sendVal = (tmp < 0) ? (ushort)(0xffff - (tmp * -1) + 1) : (ushort)tmp;

          int startReg = Convert.ToInt32(tbl.Columns[i].ColumnName);
          startReg = startReg - RegMaps.RegMap_Zen16.moduleTarget_Offset - 1;
          Debug.WriteLine("Writing reg: " + (startReg + RegMaps.RegMap_Zen16.moduleTarget_Offset + 1).ToString() + "  with value: " + tmp.ToString());
          int numRegs = 1;
          ushort[] data = new ushort[1];
          data[0] = sendVal;
          good = TcpRtuWrap.WriteRegisterBlock(startReg, numRegs, data);
        }
      }
      #endregion

      #region floats
      for (int i = 4; i < 32; i++) {
        if (good) {
          // Convert.ToSingle parses the text with the current culture. The float is then split
          // into low and high words from its host-order bytes, low word first, matching the
          // decoding in PopulateRegisterTable; 1.0 is sent as 0x0000 then 0x3F80.
          float fVal = Convert.ToSingle(tbl.Rows[0][i].ToString());
          byte[] b = BitConverter.GetBytes(fVal);
          ushort lsw = BitConverter.ToUInt16(b, 0);
          ushort msw = BitConverter.ToUInt16(b, 2);
          int startReg = Convert.ToInt32(tbl.Columns[i].ColumnName);
          startReg = startReg - RegMaps.RegMap_Zen16.moduleTarget_Offset - 1;
          Debug.WriteLine("Writing reg: " + (startReg + RegMaps.RegMap_Zen16.moduleTarget_Offset + 1).ToString() + "  with value: " + fVal.ToString());
          int numRegs = 2;
          ushort[] data = new ushort[2];
          data[0] = lsw;
          data[1] = msw;
          good = TcpRtuWrap.WriteRegisterBlock(startReg, numRegs, data);
        }
      }
      #endregion

      #region save to flash
      // As in the other write paths, the module select is reset to 0 before the flash command.
      if (good)
        good = TcpRtuWrap.WriteSingleRegister(RegMaps.RegMap_Zen16.moduleSelect, 0);
      // Runs only if every calibration write and the reset to module 0 succeeded.
      if (good) {
        int startReg = RegMaps.RegMap_Zen16.modules_SaveFlash;
        int numReg = 1;
        ushort[] data = new ushort[1];
        data[0] = 1;
        good = TcpRtuWrap.WriteRegisterBlock(startReg, numReg, data);
      }
      #endregion

      return good;
    }


    /// <summary>
    /// Reads one register at 0x0096 as a whole number of seconds, with no module selected. The word
    /// is unsigned, so the span ranges from zero to 65535 seconds (18:12:15). ts changes only on
    /// success.
    /// </summary>
    public static bool ReadTimespanSinceMidnight(ref TimeSpan ts) {
      ushort[] data = new ushort[1];
      bool good = TcpRtuWrap.ReadRegisterBlock(ref data, 0x0096, 1);//150
      if (good) {
        int seconds = data[0];
        ts = new TimeSpan(0, 0, seconds);
        return true;
      } else
        return false;
    }


    /// <summary>
    /// Reads 16 status registers starting at moduleStatus, one per module, and marks a module
    /// active when bit 2 of its low byte is set. arrActive is replaced with a new all-false array
    /// before the read, so a failed read returns false with every entry false.
    /// </summary>
    public static bool ReadActiveIMs(ref bool[] arrActive) {
      arrActive = new bool[16];
      ushort[] data = null;
      bool good = TcpRtuWrap.ReadRegisterBlock(ref data, RegMaps.RegMap_Zen16.moduleStatus, 16);
      if (good) {
        for (int i = 0; i < 16; i++) {
          byte tmp = (byte)data[i];
          // The cast to byte drops the high byte. BitArray numbers bits from the least
          // significant, so ba[2] tests the value 4: a status of 0x05 gives true and 0x03 gives
          // false.
          BitArray ba = new BitArray(new byte[] { tmp });
          arrActive[i] = ba[2];
        }
        return true;
      } else
        return false;
    }


    #region variables for ReadCalibrationRegisters()
    /// <summary>
    /// Each row holds the Name, Desc and Data Type text for one register, indexed by position
    /// within its block in PopulateRegisterTable; this table covers the 14 words from 3136. Row
    /// counts must equal the loop counts there. A short table throws in both the try and the catch
    /// of a row, so the whole call returns null.
    /// </summary>
    static string[,] eightBitDescList = { { "System Status", "System status flags", "8-bit Unsigned" },
                                                { "Module ID", "Module ID number (equals 5 for A16 isolated I/P module) fixed address for all input module types", "8-bit Unsigned" },
                                                { "Not used", "", "8-bit Unsigned" },
                                                { "Error State", "Error state", "8-bit Unsigned" },
                                                { "Not used", "", "8-bit Unsigned" },
                                                { "Not used", "", "8-bit Unsigned" },
                                                { "Not used", "", "8-bit Unsigned" },
                                                { "Not used", "", "8-bit Unsigned" },
                                                { "Setup1", "Setup1 – configuration register", "8-bit Unsigned" },
                                                { "Setup2", "Setup2 – configuration register", "8-bit Unsigned" },
                                                { "Control Flags", "Control flags", "8-bit Unsigned" },
                                                { "Averaging samples", "No of samples over which averaging is taken (1 – 255)", "8-bit Unsigned" },
                                                { "Setup3", "Setup3 – Global configuration register", "8-bit Unsigned" },
                                                { "Not used", "Address reserved for other models", "8-bit Unsigned" } };
    /// <summary>
    /// Two rows, for registers 3072–3073 (40001–40002). The Data Type text is only displayed; which
    /// index is decoded as signed is fixed in PopulateRegisterTable's code.
    /// </summary>
    static string[,] ushortOthDescList = { { "System Status", "Copy of System status flags", "8-bit Unsigned" }, 
                                             { "Result Ch1", "Result register for temperature, voltage or current", "16-bit Signed" } };
    /// <summary>
    /// 29 rows, for registers 3079–3107. Rows 13 and 14 are the serial-number words at 3092–3093.
    /// </summary>
    static string[,] ushortMoreDescList = { { "Cold Junction", "Cold junction temperature in thermocouple mode", "16-bit Signed" }, 
                                                { "Processed Data", "Processed data", "16-bit Signed" }, 
                                                { "Result (raw)", "Un-scaled result for temperature, voltage or current", "16-bit Signed" }, 
                                                { "Output clamp high", "High clamp value for output", "16-bit Signed" }, 
                                                { "Output clamp low", "Low clamp value for output", "16-bit Signed" }, 
                                                { "Not used", "Address reserved for other models", "16-bit Signed" }, 
                                                { "Sensor Error", "Value displayed for sensor error (non volatile)", "16-bit Signed" }, 
                                                { "CJC Offset Cal", "Cold junction compensation offset calibration", "16-bit Signed" }, 
                                                { "Firmware Version", "Firmware version number", "16-bit Unsigned" }, 
                                                { "A/D offset Cal", "Internal A/D offset calibration register", "16-bit Signed" }, 
                                                { "A/D offset Cal (RTD mode)", "Internal A/D offset calibration register for RTD mode", "16-bit Signed" }, 
                                                { "Auxiliary 1", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 2", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 3", "Serial number LSW", "16-bit Signed" }, 
                                                { "Auxiliary 4", "Serial number MSW", "16-bit Signed" }, 
                                                { "Not used", "Addresses reserved for other models", "16-bit Signed" }, 
                                                { "Not used", "Addresses reserved for other models", "16-bit Signed" }, 
                                                { "Auxiliary 5", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 6", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 7", "Used by UI as an output offset adjustment", "16-bit Signed" }, 
                                                { "Auxiliary 8", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 9", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 10", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 11", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 12", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 13", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 14", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 15", "Reserved for UI use", "16-bit Signed" }, 
                                                { "Auxiliary 16", "Reserved for UI use", "16-bit Signed" } };
    /// <summary>
    /// 64 rows for registers 3327–3390: 32 linearization input points, then 32 output points.
    /// </summary>
    static string[,] linTableDescList = { { "Input 1", "Linearization input point 1", "16-bit Signed" }, 
                                              { "Input 2", "Linearization input point 2", "16-bit Signed" }, 
                                              { "Input 3", "Linearization input point 3", "16-bit Signed" }, 
                                              { "Input 4", "Linearization input point 4", "16-bit Signed" }, 
                                              { "Input 5", "Linearization input point 5", "16-bit Signed" }, 
                                              { "Input 6", "Linearization input point 6", "16-bit Signed" }, 
                                              { "Input 7", "Linearization input point 7", "16-bit Signed" }, 
                                              { "Input 8", "Linearization input point 8", "16-bit Signed" }, 
                                              { "Input 9", "Linearization input point 9", "16-bit Signed" }, 
                                              { "Input 10", "Linearization input point 10", "16-bit Signed" }, 
                                              { "Input 11", "Linearization input point 11", "16-bit Signed" }, 
                                              { "Input 12", "Linearization input point 12", "16-bit Signed" }, 
                                              { "Input 13", "Linearization input point 13", "16-bit Signed" }, 
                                              { "Input 14", "Linearization input point 14", "16-bit Signed" }, 
                                              { "Input 15", "Linearization input point 15", "16-bit Signed" }, 
                                              { "Input 16", "Linearization input point 16", "16-bit Signed" }, 
                                              { "Input 17", "Linearization input point 17", "16-bit Signed" }, 
                                              { "Input 18", "Linearization input point 18", "16-bit Signed" }, 
                                              { "Input 19", "Linearization input point 19", "16-bit Signed" }, 
                                              { "Input 20", "Linearization input point 20", "16-bit Signed" }, 
                                              { "Input 21", "Linearization input point 21", "16-bit Signed" }, 
                                              { "Input 22", "Linearization input point 22", "16-bit Signed" }, 
                                              { "Input 23", "Linearization input point 23", "16-bit Signed" }, 
                                              { "Input 24", "Linearization input point 24", "16-bit Signed" }, 
                                              { "Input 25", "Linearization input point 25", "16-bit Signed" }, 
                                              { "Input 26", "Linearization input point 26", "16-bit Signed" }, 
                                              { "Input 27", "Linearization input point 27", "16-bit Signed" }, 
                                              { "Input 28", "Linearization input point 28", "16-bit Signed" }, 
                                              { "Input 29", "Linearization input point 29", "16-bit Signed" }, 
                                              { "Input 30", "Linearization input point 30", "16-bit Signed" }, 
                                              { "Input 31", "Linearization input point 31", "16-bit Signed" }, 
                                              { "Input 32", "Linearization input point 32", "16-bit Signed" }, 
                                              { "Output 1", "Linearization output point 1", "16-bit Signed" }, 
                                              { "Output 2", "Linearization output point 2", "16-bit Signed" }, 
                                              { "Output 3", "Linearization output point 3", "16-bit Signed" }, 
                                              { "Output 4", "Linearization output point 4", "16-bit Signed" }, 
                                              { "Output 5", "Linearization output point 5", "16-bit Signed" }, 
                                              { "Output 6", "Linearization output point 6", "16-bit Signed" }, 
                                              { "Output 7", "Linearization output point 7", "16-bit Signed" }, 
                                              { "Output 8", "Linearization output point 8", "16-bit Signed" }, 
                                              { "Output 9", "Linearization output point 9", "16-bit Signed" }, 
                                              { "Output 10", "Linearization output point 10", "16-bit Signed" }, 
                                              { "Output 11", "Linearization output point 11", "16-bit Signed" }, 
                                              { "Output 12", "Linearization output point 12", "16-bit Signed" }, 
                                              { "Output 13", "Linearization output point 13", "16-bit Signed" }, 
                                              { "Output 14", "Linearization output point 14", "16-bit Signed" }, 
                                              { "Output 15", "Linearization output point 15", "16-bit Signed" }, 
                                              { "Output 16", "Linearization output point 16", "16-bit Signed" }, 
                                              { "Output 17", "Linearization output point 17", "16-bit Signed" }, 
                                              { "Output 18", "Linearization output point 18", "16-bit Signed" }, 
                                              { "Output 19", "Linearization output point 19", "16-bit Signed" }, 
                                              { "Output 20", "Linearization output point 20", "16-bit Signed" }, 
                                              { "Output 21", "Linearization output point 21", "16-bit Signed" }, 
                                              { "Output 22", "Linearization output point 22", "16-bit Signed" }, 
                                              { "Output 23", "Linearization output point 23", "16-bit Signed" }, 
                                              { "Output 24", "Linearization output point 24", "16-bit Signed" }, 
                                              { "Output 25", "Linearization output point 25", "16-bit Signed" }, 
                                              { "Output 26", "Linearization output point 26", "16-bit Signed" }, 
                                              { "Output 27", "Linearization output point 27", "16-bit Signed" }, 
                                              { "Output 28", "Linearization output point 28", "16-bit Signed" }, 
                                              { "Output 29", "Linearization output point 29", "16-bit Signed" }, 
                                              { "Output 30", "Linearization output point 30", "16-bit Signed" }, 
                                              { "Output 31", "Linearization output point 31", "16-bit Signed" }, { "Output 32", "Linearization output point 32", "16-bit Signed" } };
    /// <summary>
    /// 29 rows, one per register pair from 3200; row i describes registers 3200 + 2i and 3201 + 2i.
    /// </summary>
    static string[,] fl32DescList = { { "TC Scale", "Scale value for thermocouple calibration", "32-bit Float" }, 
                                          { "TC Offset", "Offset value for thermocouple calibration", "32-bit Float" }, 
                                          { "RTD Scale", "Scale value for RTD calibration (note: RTD scale factor is applied before linearization)", "32-bit Float" }, 
                                          { "RTD Offset", "Offset value for RTD calibration (note: RTD offset is applied before linearization)", "32-bit Float" }, 
                                          { "mA Scale", "Scale value for mA calibration", "32-bit Float" }, 
                                          { "mA Offset", "Offset value for mA calibration", "32-bit Float" }, 
                                          { "V Scale", "Scale value for voltage calibration", "32-bit Float" }, 
                                          { "V Offset", "Offset value for voltage calibration", "32-bit Float" }, 
                                          { "CJC gain Cal", "Cold junction compensation gain calibration", "32-bit Float" }, 
                                          { "A/D gain Cal", "Internal A/D gain calibration register (gain value can only be from 0 to (2-223))", "32-bit Float" }, 
                                          { "A/D gain Cal (PT1000)", "Internal A/D gain calibration register for PT1000 mode (gain value can only be from 0 to (2-223))", "32-bit Float" }, 
                                          { "2V Scale", "Scale value for 2V voltage calibration", "32-bit Float" }, 
                                          { "2V Offset", "Offset value for 2V voltage calibration", "32-bit Float" }, 
                                          { "100mV Scale", "Scale value for 100 millivolt voltage calibration", "32-bit Float" }, 
                                          { "100mV Offset", "Offset value for 100 millivolt voltage calibration", "32-bit Float" }, 
                                          { "25mV Scale", "Scale value for 25 millivolt voltage calibration", "32-bit Float" }, 
                                          { "25mV Offset", "Offset value for 25 millivolt voltage calibration", "32-bit Float" }, 
                                          { "PT1000 Scale", "Scale value for PT1000 RTD calibration", "32-bit Float" }, 
                                          { "PT1000 Offset", "Offset value for PT1000 RTD calibration", "32-bit Float" }, 
                                          { "Hi Res RTD Scale", "Scale value for high res RTD calibration (0.01 deg C)", "32-bit Float" }, 
                                          { "Hi Res RTD Offset", "Offset value for high res RTD calibration (0.01 deg C)", "32-bit Float" }, 
                                          { "Hi Res PT1000 Scale", "Scale value for high res PT1000 calibration (0.01 deg C)", "32-bit Float" }, 
                                          { "Hi Res PT1000 Offset", "Offset value for high res PT1000 calibration (0.01 deg C)", "32-bit Float" }, 
                                          { "2.5mA Scale", "Scale value for 2.5mA calibration", "32-bit Float" }, 
                                          { "2.5mA Offset", "Offset value for 2.5mA calibration", "32-bit Float" }, 
                                          { "RTD A/D gain Cal", "Internal A/D gain calibration register for RTD range (gain value can only be from 0 to (2-223))", "32-bit Float" }, 
                                          { "Hi Res RTD A/D gain Cal", "Internal A/D gain calibration register for high resolution RTD range (0.01 deg C) (gain value can only be from 0 to (2-223))", "32-bit Float" }, 
                                          { "Hi Res PT1000 A/D gain Cal", "Internal A/D gain calibration register for high resolution PT1000 range (0.01 deg C) (gain value can only be from 0 to (2-223))", "32-bit Float" }, 
                                          { "Frequency Cal", "Calibration register to calibrate oscillator frequency for frequency modes", "32-bit FLoat" } };
    #endregion
  }
}
