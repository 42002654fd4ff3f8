/*
 * Turns each of three semicolon-delimited UTF-8 files with a header row into a list of typed
 * items, one method per kind of file. The three methods differ only in the namespace given to the
 * CSV helper and in the Item type the result is cast to. Each call builds a fresh helper, reads
 * the whole file into one string and casts the helper's XMLObject sequence. No state is kept
 * between calls, and any failure comes back as null instead of an exception.
 */
using CsvHelper;
using ixraLio.TranformtionHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.WinControls.UI;

namespace ixraLio.objekty.online.InterCars
{
    internal class InterCarsConnector
    {
        public List<DuzyCSV.Item> PrzetworzDuzyCSV(string _file, int chunk)
        {
            try
            {

                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.InterCars.DuzyCSV");

                // The whole file is held in memory. If any element of XMLObject is not a
                // DuzyCSV.Item, ToList throws an InvalidCastException, which the catch turns into
                // null.
                var _objects = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<DuzyCSV.Item>().ToList();

                return _objects;

            }
            catch (Exception)
            {
                // Callers must test for null, since the exception is dropped here and its cause
                // goes with it.
                return null;

            }
        }

        public List<ixraLio.objekty.online.InterCars.StanyCSV.Item> PrzetworzStanyCSV(string _file,int chunk)
        {
            try
            {

                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.InterCars.StanyCSV");

                var _objects = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<StanyCSV.Item>().ToList();

                return _objects;

            }
            catch
            {
                return null;

            }



        }

        public List<ixraLio.objekty.online.InterCars.CenyCSV.Item> PrzetworzCenyCSV(string _file,int chunk)
        {
            try
            {
                CSV csv = new CSV();

                csv.DefineRootElement("ItemMap");
                csv.DefineItemElement("Item");
                csv.DefineEncoding("UTF-8");
                csv.DefineFirstRowHeader(true);
                csv.DefineDelimiter(";");
                csv.DefineNamespace("ixraLio.objekty.online.InterCars.CenyCSV");

                var _objects = csv.GetTransformatedObject(File.ReadAllText(_file)).XMLObject.Cast<CenyCSV.Item>().ToList();

                return _objects;

            }
            catch(Exception)
            {
                return null;

            }


        }


    }
}
