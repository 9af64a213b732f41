/*
 * Checks FsrarMark validity and its alcohol code. A 68-character upper-case mark is valid and
 * yields a code, a 150-character one is valid with "-" as its code, and lower-case or 67-character
 * input is invalid.
 */
using Calnorel.Egaiska.Dto.Fsrar;
using Xunit;

namespace DataService.Tests
{
    public class FsrarMarkTests
    {
        // Characters 4 to 19 of a 68-character mark hold the alcohol code in base 36.
        private const string Mark68 = "22N000003DK6EL9T85J" + "1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789ABC";

        [Fact]
        public void AlcCodeIsDecodedFromA68CharacterMark()
        {
            var mark = new FsrarMark(Mark68);
            Assert.True(mark.IsValid);
            Assert.Equal("0012345678901234567", mark.AlcCode);
        }

        [Fact]
        public void OtherMarksCarryNoAlcCode()
        {
            var mark = new FsrarMark(Mark68);
            // Reassigning MarkSource on the same instance re-evaluates both IsValid and AlcCode.
            mark.MarkSource = new string('A', 150);
            Assert.True(mark.IsValid);
            Assert.Equal("-", mark.AlcCode);

            mark.MarkSource = Mark68.ToLowerInvariant();
            Assert.False(mark.IsValid);
            Assert.Equal("-", mark.AlcCode);

            Assert.False(new FsrarMark(Mark68.Substring(1)).IsValid);
        }
    }
}
