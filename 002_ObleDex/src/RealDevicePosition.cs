namespace ObleDex
{
    /// <summary>Position of a device under the template's parent: level, index among siblings, index of its level-1 parent.</summary>
    public class RealDevicePosition
    {
        public int Level { get; }
        public int Index { get; }
        public int ParentIndex { get; }

        public RealDevicePosition(int level, int index, int parentIndex)
        {
            Level = level;
            Index = index;
            ParentIndex = parentIndex;
        }
    }
}
