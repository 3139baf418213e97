/*
 * Holds one debug command entry: its category, name, description and command text, plus an id, a
 * favorite flag and an untyped Tag.
 */
using System;

namespace Lorleno
{
   public class DebugAssistCmd
   {
      public enum CmdType
      {
         Normal = 0,
         Predefined
      }

      public Int32 id = 0;
      public Boolean isFavorite = false;

      public CmdType cmdType = CmdType.Normal;
      /// <summary>
      /// Exposes cmdType as a flag: setting true gives Predefined and false gives Normal, so there
      /// is no separate field to keep in step.
      /// </summary>
      public Boolean isPreDefined { 
         get {
            return cmdType == CmdType.Predefined;
         }
         set {
            if (value)
               cmdType = CmdType.Predefined;
            else
               cmdType = CmdType.Normal;
         }
      }

      public String category = "";

      public String name = "";
      public String desc = "";
      public String cmd = "";

      public Object Tag = null;

      public DebugAssistCmd() { }

      public DebugAssistCmd(String sCategory, String sName, String sDesc, String sCmd)
      {
         this.id = 0;
         this.category = sCategory;
         this.name = sName;
         this.desc = sDesc;
         this.cmd = sCmd;

         this.isFavorite = false;
         this.cmdType = CmdType.Normal;
      }
   }
}
