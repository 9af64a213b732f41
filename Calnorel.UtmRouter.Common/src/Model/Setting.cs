/*
 * Named setting with separate string, int, bool and byte-array slots for its value.
 */
namespace Calnorel.UtmRouter.Common.Model
{
    public class Setting : Entity
    {
        public string Name { get; set; }

        public string StrValue { get; set; }

        public int IntValue { get; set; }

        public bool BoolValue { get; set; }

        public byte[] BytesValue { get; set; }

        public Setting(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Only derived classes can call this constructor, and it leaves Name null.
        /// </summary>
        protected Setting()
        {
        }
    }
}
