using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace RSA_Demo
{
	public class DataTools
	{

		/// <summary>
		/// convert two char to hex number
		/// for example, convert string like "2A" to 0x2a
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static byte StringToByte(String data)
		{
			byte posByte = 0; //default 0
			// Any string not exactly two characters long returns 0 instead of failing.
			if (data.Length == 2)
			{
				posByte = Convert.ToByte(data, 16);
			}
			return posByte;
		}
		/// <summary>
		/// byte array convert to string
		/// </summary>
		/// <param name="data">data byte array</param>
		/// <returns>string value</returns>
		public static String ByteArrayToString(byte[] data)
		{
			String sTmp = "";
			if (data.Length > 0)
			{
				sTmp = System.Text.Encoding.ASCII.GetString(data);
			}
			return sTmp;
		}
		/// <summary>
		/// string convert to byte array
		/// </summary>
		/// <param name="data">string value</param>
		/// <returns>byte array</returns>
		public static byte[] StringToByteArray(String data)
		{
			byte[] bTmp = null;
			// An empty string returns null, not an empty array.
			if (data.Length > 0)
			{
				bTmp = System.Text.Encoding.ASCII.GetBytes(data);
			}
			return bTmp;
		}
		/// <summary>
		/// pad the array with zeros up to a multiple of bDataLen
		/// </summary>
		/// <param name="bData"></param>
		/// <param name="bDataLen"></param>
		public static void CheckByteLen(ref byte[] bData, int bDataLen)
		{
			// Zero bDataLen throws a division error; already aligned arrays are left untouched,
			// e.g. 10 bytes with bDataLen 8 grows to 16.
			if ((bData.Length % bDataLen) > 0)
			{
				Array.Resize(ref bData, bData.Length + (bDataLen - (bData.Length % bDataLen)));
			}
		}
		/// <summary>
		/// Convert a single byte of data, such as 0xa4, into two bytes of data, such as 0x0a 0x04
		/// </summary>
		/// <param name="bs">single byte array</param>
		/// <returns>double byte of array</returns>
		public static byte[] ConvertByteSingleToDouble(byte[] bs)
		{
			byte[] output = new byte[bs.Length * 2];
			for (int i = 0; i < bs.Length; i++)
			{
				output[i * 2] = (byte)(bs[i] >> 4);
				output[i * 2 + 1] = (byte)(bs[i] & 0x0f);
			}
			return output;
		}
		/// <summary>
		/// most 4 byte can convert to uint
		/// </summary>
		/// <param name="imput">input four byte</param>
		/// <returns></returns>
		public static uint ConvertByteToUInt(byte[] imput)
		{
			byte[] bResult = new byte[4];
			uint iLength = 0;
			try
			{
				if (imput.Length > 4)
				{
					Array.Copy(imput, 0, bResult, 0, 4);
				}
				else
				{
					Array.Copy(imput, 0, bResult, 0, imput.Length);
				}
				// The bytes are read big-endian: reversing puts the first byte in the high
				// position for little-endian BitConverter. Shorter input is zero-padded on the
				// right before reversing, so { 0x01, 0x02 } gives 0x01020000.
				Array.Reverse(bResult);
				iLength = BitConverter.ToUInt32(bResult, 0);
			}
			catch
			{
			}
			return iLength;
		}
		/// <summary>
		/// convert ASCII hex characters, such as "A4", into single bytes, such as 0xa4
		/// </summary>
		/// <param name="bs">ASCII hex character array</param>
		/// <returns>single byte of array</returns>
		public static byte[] ConvertByteDoubleToSingle(byte[] bs)
		{
			// Input bytes are read as ASCII text, so each pair of hex characters becomes one byte.
			return ConvertStringToByte(ByteArrayToString(bs));
		}
		/// <summary>
		/// convert byte array to hex number, it for debug
		/// </summary>
		/// <param name="data">byte array</param>
		/// <returns>hex number</returns>
		public static String ConvertByteToString(byte[] data)
		{
			StringBuilder hex;
			if (data != null)
			{
				hex = new StringBuilder(data.Length * 2);
				for (int i = 0; i < data.Length; i++)
				{
					hex.AppendFormat("{0:X02}", data[i]);
				}
			}
			else
			{
				hex = new StringBuilder();
			}
			return hex.ToString();
		}
		/// <summary>
		/// just hex number can convert to byte
		/// </summary>
		/// <param name="data">hex number string</param>
		/// <returns></returns>
		public static byte[] ConvertStringToByte(String data)
		{
			byte[] bData = null;
			if (data.Length > 0)
			{
				// An odd-length string loses its last character because the loop stops before a
				// lone digit can be read.
				bData = new byte[data.Length / 2];
				for (int i = 0; i < data.Length - 1; i += 2)
				{
					bData[i / 2] = byte.Parse(data.Substring(i, 2), NumberStyles.AllowHexSpecifier);
				}
			}
			return bData;
		}
		/// <summary>
		/// get all the hex number in the string object
		/// </summary>
		/// <param name="sInput">input string object</param>
		/// <returns></returns>
		public static String ConvertStringRegex(String sInput)
		{
			String strRe = "";
			Regex re = new Regex("^[A-Fa-f0-9]+$");
			for (int i = 0; i < sInput.Length; i++)
			{
				String s = sInput.Substring(i, 1);
				if (re.IsMatch(s))
				{
					strRe += s;
				}
				else
				{
					strRe = strRe ?? "";
				}
			}
			return strRe;
		}
		/// <summary>
		/// Convert a string to byte array 
		/// e.g. four groups of eight hex digits separated by '-'
		/// </summary>
		/// <param name="pdwVerifyCode"></param>
		/// <returns></returns>
		public static byte[] ConvertVerifyCodeToByte(String pdwVerifyCode)
		{
			// Output is always 19 bytes: four 4-byte groups plus three '-' separators (4*4 + 3); a
			// code with more than four groups overruns this buffer.
			byte[] data = new byte[19];
			String[] temp = pdwVerifyCode.Split('-');
			byte[] speratByte = StringToByteArray("-");
			int separtCount = 0;
			for (int i = 0; i < temp.Length; i++)
			{
				// Each group must hold at least eight hex digits, since exactly 4 decoded bytes
				// are copied; e.g. "0A1B2C3D" becomes 0x0A 0x1B 0x2C 0x3D at offset i*5.
				Array.Copy(ConvertByteDoubleToSingle(StringToByteArray(temp[i])), 0, data, i * 4 + separtCount, 4);
				if (i < temp.Length - 1)
				{
					Array.Copy(speratByte, 0, data, (i + 1) * 4 + separtCount, 1);
					separtCount++;
				}
			}
			return data;
		}
		/// <summary>
		/// Join the first half of each of two byte arrays into one byte array
		/// </summary>
		/// <param name="input1">first byte array</param>
		/// <param name="input2">second byte array</param>
		/// <returns></returns>
		public static byte[] ByteLengthTwoToLengthOne(byte[] input1, byte[] input2)
		{
			if (input1 == null)
			{
				return null;
			}
			byte[] halfArray1 = new byte[input1.Length / 2];
			Array.Copy(input1, 0, halfArray1, 0, input1.Length / 2);
			if (input2 == null)
				return halfArray1;

			// Odd lengths round down, e.g. 5 and 4 bytes give 2 + 2 = 4 bytes.
			byte[] output = new byte[halfArray1.Length + input2.Length / 2];
			Array.Copy(halfArray1, output, halfArray1.Length);
			halfArray1 = new byte[input2.Length / 2];
			Array.Copy(input2, 0, halfArray1, 0, input2.Length / 2);
			Array.Copy(halfArray1, 0, output, input1.Length / 2, halfArray1.Length);
			return output;

		}

		public static byte[] DateToByteArray(DateTime dt)
		{
			byte[] inputByte = new byte[4];
			// The century byte goes through BCDToHex, which has the same body as HexToBCD, so all
			// four bytes are packed decimal; e.g. 2024-03-15 gives 0x20 0x24 0x03 0x15.
			byte b = (byte)((dt.Year / 100) & 0xFF);
			inputByte[0] = BCDToHex(b);
			b = (byte)((dt.Year % 100) & 0xFF);
			inputByte[1] = HexToBCD(b);
			b = (byte)(dt.Month & 0xFF);
			inputByte[2] = HexToBCD(b);
			b = (byte)(dt.Day & 0xFF);
			inputByte[3] = HexToBCD(b);
			return inputByte;
		}

		public static byte BCDToHex(byte b)
		{
			// Packs a value 0..99 into two decimal nibbles, e.g. 42 becomes 0x42; values of 100 or
			// more lose their high digit when shifted into a byte.
			byte b1 = (byte)(b / 10 << 4);
			byte b2 = (byte)(b % 10);
			return (byte)(b1 | b2);
		}

		public static byte HexToBCD(byte b)
		{
			byte b1 = (byte)(b / 10 << 4);
			byte b2 = (byte)(b % 10);
			return (byte)(b1 | b2);
		}

		public static string ASCIIToString(string name)
		{
			// Each character becomes two UTF-16 little-endian bytes, so 'A' gives "4100".
			return ConvertByteToString(Encoding.Unicode.GetBytes(name));
		}

		public static string StringToASCII(string name)
		{
			byte[] data = ConvertStringToByte(name);
			// Empty input gives null bytes, which decode to an empty string.
			return data == null ? "" : Encoding.Unicode.GetString(data);
		}
	}
}
