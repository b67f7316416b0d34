/*
 * Caches the message master table as a dictionary keyed by MessageKey, filled from
 * cFetchMessageMasterList when an instance is constructed. GetInstance and CreateInstance share
 * one static instance that is created on the first call. The database is therefore read once for
 * that shared copy, though the public constructor can still build separate instances. The indexer
 * returns null for unknown keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
   public class cMessageMasterList
   {
      private static cMessageMasterList singletonObj;

      private Dictionary<string, IMessageMaster> list = new Dictionary<string, IMessageMaster>();

      public cMessageMasterList()
      {
         Build();
      }

      public IMessageMaster this[string key]
      {
         get
         {
            if (list.ContainsKey(key))
            {
               return list[key];
            }

            return null;
         }
      }

      /// <summary>
      /// The shared instance stays in place with an empty dictionary, so every later lookup returns
      /// null until a new instance is built.
      /// </summary>
      public void Close()
      {
         list.Clear();
      }

      private void Build()
      {
         list = new Dictionary<string, IMessageMaster>();

         using (DataSet ds = cFetchMessageMasterList.Execute())
         {
            // A null DataSet or an empty first table leaves the dictionary empty.
            if (ds == null || ds.Tables[0].Rows.Count == 0) { return; }

            foreach (DataRow r in ds.Tables[0].Rows)
            {
               // Columns are read by position, in the order cFetchMessageMasterList selects them.
               string messageKey = r[0].ToString();

               // Unparseable module or message types fall back to None rather than failing the
               // load.
               eModuleType modlueType = cCommonMethods.ParseEnum<eModuleType>(r[1].ToString(), eModuleType.None);

               eMessageType messageType = cCommonMethods.ParseEnum<eMessageType>(r[2].ToString(), eMessageType.None);

               string messageNumber = r[3].ToString();

               // Every ampersand is doubled, so "Save & Exit" is stored as "Save && Exit".
               string messageText = r[4].ToString().Replace("&", "&&");

               IMessageMaster message = new cMessageMaster(messageKey, modlueType, messageType, messageNumber, messageText);

               Include(message);
            }

            return;
         }        
      }

      private IMessageMaster Include(IMessageMaster message)
      {
         if (message is null) { return null; }

         // On a duplicate key the first row wins, and later rows with that key are ignored.
         if (!list.ContainsKey(message.MessageKey)) { list.Add(message.MessageKey, message); }

         return message;
      }

      public static cMessageMasterList GetInstance()
      {
         if (singletonObj == null)
         {
            singletonObj = CreateInstance();
         }

         return singletonObj;
      }

      /// <summary>
      /// If an instance already exists, this returns it unchanged, so it behaves the same as
      /// GetInstance.
      /// </summary>
      public static cMessageMasterList CreateInstance()
      {
         if (singletonObj == null)
         {
            singletonObj = new cMessageMasterList();
         }

         return singletonObj;
      }
   }
}
