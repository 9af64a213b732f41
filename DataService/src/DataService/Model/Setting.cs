/*
 * Named setting row with string, int, bool and byte-array value columns side by side.
 */
namespace DataService.Model
{
    public class Setting : Entity
    {
        public string Name { get; set; }
        public string StrValue { get; set; }
        public int IntValue { get; set; }
        public bool BoolValue { get; set; }
        public byte[] BytesValue { get; set; }
    }
}
