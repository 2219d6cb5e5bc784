/*
 * Holds one colour setting's limits, default, current and backup values, plus a validity flag.
 */
namespace ObmeZo
{
    public class ColorRange
    {
        public int min;
        public int max;
        public int def;
        public int current;
        public int backup;
        public bool isValid = true;
    }
}
