/*
 * Encodes a byte array, passed in as an object, into a Base 64 string. A null input, an input that
 * is not a byte array and an empty array all give String.Empty. Out always returns true, so an
 * empty result is the only sign that nothing was encoded.
 */
using System;
using System.Xml.Serialization;



using UnityEngine;



using uScriptConditional = System.Boolean;









//~ [uScript Node]
[NodeToolTip("Attempts to encode a byte stream into a Base 64 encoded string.")]
[FriendlyNameAttribute("Encode", "Attempts to encode a byte stream into a Base 64 encoded string.")]
[NodePath("Actions/Base 64 String")]
[NodeCopyright("Copyright 2014 by Bluepeak Interactive LLC")]
public class uScriptAct_Base64StringEncode : uScriptLogic
{


   public bool Out { get { return true; } }


   public void In(	[FriendlyNameAttribute("Data", "The byte Data that will be encoded.NOTE - Data is expected to be a byte array provided as an object since byte lists are not supported by uScript.")]
               object streamData
                 ,
			   [FriendlyNameAttribute("Encoded String", "The resulting string containing the encoded byte data.")]
               out string encodedString)
   {
      encodedString = String.Empty;   // reset != null cases on exceptions

      if (streamData == null) // degenerate case bypass
      {
         return;
      }

      // The as cast yields null for any object that is not a byte[], such as a List<byte>. That
      // case then takes the empty-string exit below.
      byte[] data = streamData as byte[];

      if (data == null)
      {
         return;
      }

      if(data.Length == 0)
      {
         return;
      }
      
      // Only a non-empty byte array reaches this line. For example, bytes 1, 2 and 3 encode to
      // "AQID".
      encodedString = Convert.ToBase64String(data);
   }
}
