/*
 * Compares object arrays position by position with reference equality, checking only as many
 * positions as the shorter array has.
 */
namespace ZCJS
{
    using System;
    
    internal class CommonOperate
    {
        //判断两个对象数组是否相等
        public static Boolean judgeArrayEqual(Object[] array1, Object[] array2)
        {
            // Stays false when either array is empty, so two empty arrays are reported unequal.
            Boolean isEqual = false;
            int CompareLength = (array1.Length > array2.Length ? array2.Length : array1.Length);
            for (int i = 0; i < CompareLength; i++)
            {
                if (array1[i] == array2[i])
                {
                    isEqual = true;
                }
                else
                {
                    isEqual = false;
                    break;
                }
            }
            return isEqual;
        }
    }
}
