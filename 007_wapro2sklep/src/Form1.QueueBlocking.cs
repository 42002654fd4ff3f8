/*
 * Tracks how often each order has been queued for a setting, document type and state, and flags an
 * order as blocked once that count passes a limit. BlockQueue records every attempt and returns
 * the orders allowed through. GetBlockBSW reads back the distinct orders flagged as blocked within
 * a recent window that have not been unlocked.
 */
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace wapro2sklep
{
	public partial class Form1 : Form
	{
		public List<int> BlockQueue(List<int> ordersId, int setting, int typeBSW, string state, int quantityToBlock, bool block)
		{
			List<int> cIDs = new List<int>();
			try
			{
				using (model.emow2s db = new model.emow2s(GetConnStr(), uProdukty.CzasPostoju))
				{
					// Zero removes the command time limit, so the bulk delete and insert can run
					// as long as needed.
					db.Database.CommandTimeout = 0;
					DateTime rDate = DateTime.Now.AddDays(-1);
					// Rows older than one day are purged for this setting before counting, so only
					// attempts from the last day count toward the limit.
					db.BulkDelete(db.Queues.Where(x => x.Setting == setting && x.Date < rDate).ToList());
					// Loaded once before the loop, so an order listed twice in ordersId does not
					// count its own new rows.
					List<model.queue> existing = db.Queues.Where(x => x.Setting == setting && x.DocType == typeBSW && x.State == state).ToList();
					List<model.queue> queue = new List<model.queue>();
					foreach (int o in ordersId)
					{
						List<model.queue> qbsw = existing.Where(x => x.OrderID == o).ToList();
						// The count must exceed quantityToBlock: with a limit of 3, an order with
						// 4 earlier rows is blocked, and one with 3 passes.
						if (qbsw != null && qbsw.Count > quantityToBlock && block)
						{
							queue.Add(new model.queue()
							{
								Date = DateTime.Now,
								DocType = typeBSW,
								OrderID = o,
								Setting = setting,
								State = state,
								Block = true,
								Ended = false,
							});
						}
						else
						{
							// Ids are collected before the bulk insert, so if the insert fails,
							// the returned list can still hold them.
							cIDs.Add(o);

							queue.Add(new model.queue()
							{
								Date = DateTime.Now,
								DocType = typeBSW,
								OrderID = o,
								Setting = setting,
								State = state,
								Block = false,
								Ended = false,
							});
						}
					}
					if (queue.Count > 0)
					{
						db.BulkInsert(queue);
					}
				}
			}
			catch (Exception ex)
			{
				evLog().WriteEntry("BlockQueue(): " + ex.Message, EventType.Error);
			}
			return cIDs;
		}

		public List<int> GetBlockBSW(int ustawienieId, int typeDoc, string state, int days)
		{
			List<int> to_block = new List<int>();
			try
			{
				using (model.emow2s db = new model.emow2s(GetConnStr(), uProdukty.CzasPostoju))
				{
					db.Database.CommandTimeout = 0;
					DateTime rDate = DateTime.Now.AddDays(-1 * days);
					List<model.queue> items = db.Queues.Where(x => x.Setting == ustawienieId && x.Block == true && x.DocType == typeDoc && x.State == state && x.Date > rDate && x.UnlockDate == null).ToList();
					if (items.Count > 0)
					{
						foreach (model.queue item in items)
						{
							// Skips an order already added, so each order id appears once even if
							// it has several blocked rows.
							if (to_block.Where(x => x == item.OrderID).Count() == 0)
							{
								if (item.OrderID > 0)
								{
									to_block.Add((int)item.OrderID);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				evLog().WriteEntry("GetBlockBSW(): " + ex.Message, EventType.Error);
			}
			return to_block;
		}
	}
}
