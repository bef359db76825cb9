using TORDERIO;
using Xunit;

namespace TORDERIO.Tests
{
    public class DemoUnlockKeyTests
    {
        [Fact]
        public void Key_turns_back_into_its_data_and_a_mistyped_key_is_refused()
        {
            ulong[] data = { 12345UL, 987654321UL, 42UL };
            string key = CDemoUnlockGen.DataToKey(data);

            Assert.Equal(data, CDemoUnlockGen.KeyToData(CDemoUnlockGen.InsertSpaces(key.ToLower(), 4)));

            char[] typo = key.ToCharArray();
            int i = key.IndexOf('Y') - 1;
            typo[i] = typo[i] == '1' ? '2' : '1';
            Assert.Null(CDemoUnlockGen.KeyToData(new string(typo)));
        }
    }
}
