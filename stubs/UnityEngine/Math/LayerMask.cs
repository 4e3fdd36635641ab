// Stand-in for the Unity engine's LayerMask (plain, computed for real).
namespace UnityEngine
{
    public struct LayerMask
    {
        private int m_Mask;

        public int value => m_Mask;

        public static implicit operator int(LayerMask mask) => mask.m_Mask;

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask;
            mask.m_Mask = intVal;
            return mask;
        }
    }
}
