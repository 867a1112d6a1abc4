/*
 * Checks with xUnit that CRC_check returns CRC-16 results as byte-swapped hex, echoes the swapped
 * start value for malformed hex, and replaces non-ASCII characters with question marks.
 */
using CRC_check_lib;
using Xunit;

public class CRC_checkTests
{
    private readonly CRC_check crc = new CRC_check();

    [Theory]
    [InlineData("313233343536373839", "374B")]
    [InlineData("0103000a0001", "A408")]
    public void crc_to_16_gives_swapped_crc(string hex, string expected)
    {
        Assert.Equal(expected, crc.crc_to_16(hex, 0xFFFF));
    }

    [Theory]
    [InlineData("123")]
    [InlineData("12zz")]
    public void crc_to_16_returns_start_swapped_for_bad_hex(string hex)
    {
        // Odd length and non-hex digits are both expected to yield start 0x1234 with its bytes
        // swapped.
        Assert.Equal("3412", crc.crc_to_16(hex, 0x1234));
    }

    [Fact]
    public void Getbytefromhexstring_reads_hex_and_rejects_null()
    {
        Assert.Equal(new byte[] { 0x01, 0xAB }, crc.Getbytefromhexstring("01aB"));
        Assert.Empty(crc.Getbytefromhexstring(null));
    }

    [Fact]
    public void StrToByte_gives_ascii_with_question_marks()
    {
        // é lies outside ASCII, so it is expected as 0x3F.
        Assert.Equal(new byte[] { 0x41, 0x3F }, crc.StrToByte("A\u00e9"));
    }
}
