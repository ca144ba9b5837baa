/*
 * Holds one mutable integer identifier, set at construction and changeable through Value.
 */
namespace ObleDex
{
    public class LogicalId
    {
        private int _value;

        public LogicalId(int Value)
        {
            _value = Value;
        }

        public int Value
        {
            get => _value; set => _value = value;
        }
    }
}
