/*
 * Turns a Base 64 string into a byte array, which is returned through an object output. Null
 * input, empty input and malformed input all yield a zero-length array instead of null. Out always
 * returns true, so callers must check the array length to detect failure.
 */
using System;
using System.Linq;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Attempts to decode a Base 64 encoded string into a byte stream.")]
[FriendlyNameAttribute("Decode", "Attempts to decode a Base 64 encoded string into a byte stream.")]
[NodePath("Actions/Base 64 String")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_Base64StringDecode : uScriptLogic
{


   public bool Out { get { return true; } }


   public void In(	[FriendlyNameAttribute("Encoded String", "The string containing the encoded byte data.")]
               string encodedString
			 ,
			   [FriendlyNameAttribute("Data", "The resulting byte Data from the decoded string. NOTE - Data is a byte array returned as an object since byte lists are not supported by uScript.")]
               out object streamData)
   {
      // Assigned before any check, so both early returns below also hand back an empty array and
      // never null.
      streamData = new byte[0];   // reset != null cases on exceptions

      if (encodedString == null) // degenerate case bypass
      {
         return;
      }

      // An empty string skips the decoder entirely and keeps the zero-length array.
      if (encodedString.Length == 0)
      {
         return;
      }

      try
      {
         // For example, "AQID" decodes to the three bytes 1, 2 and 3. Text that is not valid Base
         // 64 throws a FormatException, which the catch below handles.
         streamData = Convert.FromBase64String(encodedString);
         return;
      }
      catch (Exception)
      {
         // Any decode failure leaves streamData as the empty array assigned at the top.
         return;
      }
   }
}
