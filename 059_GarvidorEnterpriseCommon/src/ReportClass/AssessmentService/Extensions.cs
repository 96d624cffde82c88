namespace Garvidor.Enterprise.Common.ReportClass.AssessmentService
{
    public static class Extensions
    {
        /// <summary>
        /// Extension method to swap items in a byte array.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="i1">The i1.</param>
        /// <param name="i2">The i2.</param>
        public static void Swap(this byte[] array, int i1, int i2)
        {
            byte tmp = array[i1];
            array[i1] = array[i2];
            array[i2] = tmp;
        }
    }
}
