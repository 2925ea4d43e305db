using System;
using RSA_Demo;

namespace RSA_Demo.Example
{
	public class Program
	{
		public static void Main()
		{
			String input = "A4";
			byte[] bytes = DataTools.ConvertStringToByte(input);
			Console.WriteLine("input:                     " + input);
			Console.WriteLine("StringToByte:              0x" + DataTools.StringToByte(input).ToString("X2"));
			Console.WriteLine("ConvertByteSingleToDouble: " + DataTools.ConvertByteToString(DataTools.ConvertByteSingleToDouble(bytes)));
			Console.WriteLine("ConvertByteToUInt:         0x" + DataTools.ConvertByteToUInt(bytes).ToString("X8"));
			Console.WriteLine("ASCIIToString:             " + DataTools.ASCIIToString(input));
		}
	}
}
