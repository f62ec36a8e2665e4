/*
 * Each method forwards its argument unchanged to System.Math, adding no checks or rounding rules
 * of its own.
 */
using System;

public static class MyMath {

    public static double Abs(double value)
    {
        return Math.Abs(value);
    }

    /// <summary>
    /// Math.Round's default rounds midpoints to even, so 2.5 gives 2.
    /// </summary>
    public static double Round(double value)
    {
        return Math.Round(value);
    }

    public static double Ceiling(double value)
    {
        return Math.Ceiling(value);
    }

    public static double Pow(double value, double value2)
    {
        return Math.Pow(value,value2);
    }

}
