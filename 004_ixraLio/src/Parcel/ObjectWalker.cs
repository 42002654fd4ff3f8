/*
 * Walk clears a shared static list, has processObject enumerate the object's public properties,
 * and returns the list. A null object gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Parcel
{
    public class Property
    {
        public Property() { }
        public class ObjectWalkerEntity
        {
            public object Value { get; set; }
            public PropertyInfo PropertyInfo { get; set; }
        }
    }

    public static class ObjectWalker
    {
        public static List<Property.ObjectWalkerEntity>  Walk(Object o)
        {
            // Every call returns the same list instance, so clearing it here also empties any list
            // a caller kept from an earlier call.
            objectList.Clear();
            processObject(o);
            return objectList;
 
        }

        private static void processObject(Object o)
        {
            if (o == null) return;
            foreach (PropertyInfo pi in o.GetType().GetProperties())
            {
            }
        }

        static List<Property.ObjectWalkerEntity> objectList = new List<Property.ObjectWalkerEntity>();
    }
 




}
