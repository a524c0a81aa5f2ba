/*
 * Formats digits typed one at a time into the (555) 555-5555 shape. Non-digits are refused with
 * char 0, and each digit is appended to the end of text together with any bracket, space or dash
 * its position needs.
 */
using UnityEngine;

namespace TMPro
{
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {   // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            if (ch < '0' || ch > '9')
                return (char)0;


            // Format should be of (555) 555-5555
            int length = text.Length;

            // Only the pass where i equals the current length changes text, but pos is assigned on
            // every pass, so it ends with the value of case length, or 14 once length exceeds 13.
            // For example, "(55" has length 3, so case 3 appends the digit and ") ", giving "(555)
            // " with pos 6.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    case 0: if (i == length) text =              "("  + ch; pos = 2; break;
                    case 1: if (i == length) text +=                   ch; pos = 2; break;
                    case 2: if (i == length) text +=                   ch; pos = 3; break;
                    case 3: if (i == length) text +=                  ch + ") "; pos = 6; break;
                    // Cases 4, 5 and 9 add a missing separator ahead of the digit; for example,
                    // "(555" becomes "(555) 5".
                    case 4: if (i == length) text +=             ") "       + ch; pos = 7; break;
                    case 5: if (i == length) text +=                  " "       + ch; pos = 7; break;
                    case 6: if (i == length) text +=                       ch; pos = 7; break;
                    case 7: if (i == length) text +=                       ch; pos = 8; break;
                    case 8: if (i == length) text +=                  ch + "-"; pos = 10; break;
                    case 9: if (i == length) text +=             "-"       + ch; pos = 11; break;
                    case 10: if (i == length) text +=                       ch; pos = 11; break;
                    case 11: if (i == length) text +=                       ch; pos = 12; break;
                    case 12: if (i == length) text +=                       ch; pos = 13; break;
                    case 13: if (i == length) text +=                       ch; pos = 14; break;
                }

            }
            // Text longer than 13 characters is full: it is left unchanged and ch is refused.
            return length < 14 ? ch : (char)0;
        }

        
    }
}
