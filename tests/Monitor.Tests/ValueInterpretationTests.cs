using System;
using AX.Welrator.Monitor.ValueInterpretation.Interpreters;
using AX.Welrator.OMS.Commons.Endianess;
using Xunit;

namespace Monitor.Tests
{
    public class ValueInterpretationTests
    {
        [Theory]
        [InlineData("INT", "FF FE", "-2")]
        [InlineData("REAL", "3F C0 00 00", "1.5")]
        [InlineData("STRING", "0A 03 61 24 27 00", "'a$$$''")]
        [InlineData("DATE_AND_TIME", "17 79 19 F9 FA D2 C5 00", "DT#2023-08-07-12:34:56.5")]
        [InlineData("BOOL", "01", "TRUE")]
        [InlineData("WORD", "00 FF", "16#00FF")]
        public void ElementaryValueIsReadFromBigEndianBytesAndFormatted(string type, string hex, string expected)
        {
            var interpreter = TypeInterpreters.GetTypeInterpreter(type);

            // Bytes arrive most significant first, as the PLC sends them.
            var value = interpreter.ReadValue(Convert.FromHexString(hex.Replace(" ", "")), IntegerEndianess.Big);

            Assert.Equal(expected, interpreter.FormatValue(value));
        }

        [Fact]
        public void TextIsConvertedToTheValueBitsAndRefusedOutOfRange()
        {
            var interpreter = TypeInterpreters.GetTypeInterpreter("INT");

            // The result is the raw 16-bit pattern, so -2 comes back as 0xFFFE and not as a
            // negative number.
            Assert.Equal(0xFFFE, interpreter.StringToValue("-2"));
            // 40000 exceeds the INT maximum of 32767.
            Assert.Throws<OverflowException>(() => interpreter.StringToValue("40000"));
            // Out of range also covers REAL values too close to zero, such as 1e-40.
            Assert.Throws<OverflowException>(() => TypeInterpreters.GetTypeInterpreter("REAL").StringToValue("1e-40"));
        }
    }
}
