/// <summary>
/// Converts an int to Roman numerals by greedy subtraction: each value from 1000 down to 1,
/// including the subtractive pairs, is taken off as often as it fits, and its symbol is appended
/// each time.
/// </summary>
public static class IntExtensions {
    private static string[] romanSymbols = new string[] { "I", "IV", "V", "IX", "X", "XL", "L", "XC", "C", "CD", "D", "CM", "M" };

    //allows the script to return the roman notation of an int
    public static string ToRoman(this int number) {
        //zero returns an empty string
        if (number == 0) {
            return string.Empty;
        }

        // Negative input passes every loop untouched and also gives an empty string. Example: 1994
        // gives M (994 left), CM (94), XC (4), IV, so the result is MCMXCIV.
        var result = new System.Text.StringBuilder();

        //for the integer divisions, assign above 1000, below 900, above 500, below 400, 100, 90, 50, 40, than units
        while (number >= 1000) {
            // There is no upper limit: 3000 gives MMM and 5000 gives MMMMM.
            number -= 1000;
            result.Append(romanSymbols[12]);
        }
        while (number >= 900) {
            number -= 900;
            result.Append(romanSymbols[11]);
        }
        while (number >= 500) {
            number -= 500;
            result.Append(romanSymbols[10]);
        }
        while (number >= 400) {
            number -= 400;
            result.Append(romanSymbols[9]);
        }
        while (number >= 100) {
            number -= 100;
            result.Append(romanSymbols[8]);
        }
        while (number >= 90) {
            number -= 90;
            result.Append(romanSymbols[7]);
        }
        while (number >= 50) {
            number -= 50;
            result.Append(romanSymbols[6]);
        }
        while (number >= 40) {
            number -= 40;
            result.Append(romanSymbols[5]);
        }
        while (number >= 10) {
            number -= 10;
            result.Append(romanSymbols[4]);
        }
        while (number >= 9) {
            number -= 9;
            result.Append(romanSymbols[3]);
        }
        while (number >= 5) {
            number -= 5;
            result.Append(romanSymbols[2]);
        }
        while (number >= 4) {
            number -= 4;
            result.Append(romanSymbols[1]);
        }
        while (number >= 1) {
            number -= 1;
            result.Append(romanSymbols[0]);
        }

        //return result
        return result.ToString();
    }
}
