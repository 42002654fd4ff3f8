/*
 * Applies queued field changes to the database in one pass. Queued removals are deleted first,
 * either by field name or per distributor. Queued inserts are then deduplicated and written as
 * bulk inserts or updates, first into dystrybutor_pole_pomoc and then into dystrybutor_pole for
 * the current sklep. The method works on _pendingInserts and _pendingRemoves, which belong to the
 * rest of the partial class, and the finally block clears both and resets _batchMode however the
 * method exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ixraLio.Data.ELRALIN;
using Telerik.WinControls.UI;

namespace ixraLio.formatki.DaneDystrybutorow {
	public partial class aut_logowanie2 : RadForm {

		void FlushPendingPoles() {
			try {
				// With nothing queued no connection is opened, but finally still runs and resets
				// _batchMode.
				if (_pendingInserts.Count == 0 && _pendingRemoves.Count == 0) return;

				using (var db = new ELRALINModel(ConnStrEmo)) {

					// 1. Globalne remove (DystrybutorId == null) - usun ze WSZYSTKICH dystrybutorów
					var globalneNazwy = _pendingRemoves
						.Where(r => !r.DystrybutorId.HasValue)
						.Select(r => r.Pole)
						.Distinct().ToList();

					// A remove without DystrybutorId deletes the named fields for every
					// distributor.
					if (globalneNazwy.Any()) {
						var doUsuniecia = db.dystrybutor_pole_pomoc
							.Where(a => globalneNazwy.Contains(a.dystpp_Pole));
						db.BulkDelete(doUsuniecia);
					}

					// 2. Per-dystrybutor remove (odpięcie)
					var perDystRemoves = _pendingRemoves
						.Where(r => r.DystrybutorId.HasValue)
						.ToList();

					if (perDystRemoves.Any()) {
						// Grouping gives each distributor one BulkDelete, limited to its own field
						// names.
						foreach (var grp in perDystRemoves.GroupBy(r => r.DystrybutorId.Value)) {
							int dystId = grp.Key;
							var nazwy = grp.Select(r => r.Pole).Distinct().ToList();
							var doUsuniecia = db.dystrybutor_pole_pomoc
								.Where(a => a.dystpp_Dystrybutor == dystId && nazwy.Contains(a.dystpp_Pole));
							db.BulkDelete(doUsuniecia);
						}
					}

					// The deletes above have already been issued, so removals take effect even
					// when no inserts are queued.
					if (_pendingInserts.Count == 0) return;

					// 3. Dedupe inserts - ostatni wygrywa per (DystrybutorId, KluczRejestru)
					var pendingDedup = _pendingInserts
						.GroupBy(p => p.DystrybutorId + "|" + p.KluczRejestru)
						.Select(g => g.Last())
						.ToList();

					var dystrybutorIds = pendingDedup.Select(p => p.DystrybutorId).Distinct().ToList();

					// Distributor ids missing from sl_dystrybutor are skipped in both loops below.
					var prawidloweDystId = db.sl_dystrybutor
						.Where(a => dystrybutorIds.Contains(a.dyst_Id))
						.Select(a => a.dyst_Id)
						.ToList();

					var prawidloweDystIdSet = new HashSet<int>(prawidloweDystId);

					// The index is keyed "distributor|field", and if rows share a key the first
					// one is kept.
					var indeksIstniejacychPol = db.dystrybutor_pole_pomoc
						.Where(a => prawidloweDystId.Contains((int)a.dystpp_Dystrybutor))
						.ToList()
						.GroupBy(a => a.dystpp_Dystrybutor + "|" + a.dystpp_Pole)
						.ToDictionary(g => g.Key, g => g.First());

					// The index is keyed by dystp_Pole, which holds a dystpp_Id, and only covers
					// rows of the current sklep.
					var indeksIstniejacychPomocy = db.dystrybutor_pole
						.Where(a => a.dystp_Sklep == sklep)
						.Where(a => a.dystp_Pole != null)
						.ToList()
						.GroupBy(a => a.dystp_Pole)
						.ToDictionary(g => g.Key, g => g.First());

					var newPola = new List<dystrybutor_pole_pomoc>();
					var updatePola = new List<dystrybutor_pole_pomoc>();

					foreach (var p in pendingDedup) {
						if (!prawidloweDystIdSet.Contains(p.DystrybutorId)) continue;

						string key = p.DystrybutorId + "|" + p.KluczRejestru;

						if (indeksIstniejacychPol.ContainsKey(key)) {
							var existing = indeksIstniejacychPol[key];
							// An existing row is updated only when its display name changed.
							if (existing.dystpp_Nazwa != p.NazwaWyswietlana) {
								existing.dystpp_Nazwa = p.NazwaWyswietlana;
								updatePola.Add(existing);
							}
						}
						else {
							var newPool = new dystrybutor_pole_pomoc {
								dystpp_Dystrybutor = p.DystrybutorId,
								dystpp_Pole = p.KluczRejestru,
								dystpp_Pomoc = string.Empty,
								dystpp_Nazwa = p.NazwaWyswietlana
							};
							newPola.Add(newPool);
							// New rows are indexed here so the dystrybutor_pole stage can find
							// them.
							indeksIstniejacychPol[key] = newPool;
						}
					}

					// Batches of 500 mean, for example, that 1200 new rows go out as 500, 500 and
					// 200.
					const int batchSize = 500;
					for (int i = 0; i < newPola.Count; i += batchSize)
						db.BulkInsert(newPola.Skip(i).Take(batchSize).ToList());
					for (int i = 0; i < updatePola.Count; i += batchSize)
						db.BulkUpdate(updatePola.Skip(i).Take(batchSize).ToList());

					// 4. dystrybutor_pole - BulkInsert/Update jak wyzej
					var newDystPola = new List<dystrybutor_pole>();
					var updateDystPola = new List<dystrybutor_pole>();
					var przetworzone = new HashSet<int>();

					foreach (var p in pendingDedup) {
						if (!prawidloweDystIdSet.Contains(p.DystrybutorId)) continue;

						string pomocKey = p.DystrybutorId + "|" + p.KluczRejestru;
						if (!indeksIstniejacychPol.ContainsKey(pomocKey)) continue;
						int polePomocId = indeksIstniejacychPol[pomocKey].dystpp_Id;
						// A row whose dystpp_Id is not positive gets no dystrybutor_pole. The
						// przetworzone set keeps each help row to one entry.
						if (polePomocId <= 0 || przetworzone.Contains(polePomocId)) continue;

						przetworzone.Add(polePomocId);

						// For an existing entry only Wartosc and Sort are overwritten, and its
						// other settings stay.
						if (indeksIstniejacychPomocy.ContainsKey(polePomocId)) {
							var existing = indeksIstniejacychPomocy[polePomocId];
							existing.dystp_Wartosc = p.Wartosc;
							existing.dystp_Sort = p.Kolejnosc;
							updateDystPola.Add(existing);
						}
						else {
							var newPool = new dystrybutor_pole {
								dystp_Wartosc = p.Wartosc,
								dystp_Koduj = p.Szyfruj,
								dystp_Multi = p.CzyWielolinijkowa,
								dystp_Sklep = p.SklepId,
								dystp_Sort = p.Kolejnosc,
								dystp_Pwd = p.MaskujWartosc,
								dystp_Kontrolka = (int)p.RodzajKontrolki,
								dystp_Pole = polePomocId
							};
							newDystPola.Add(newPool);
							indeksIstniejacychPomocy[polePomocId] = newPool;
						}
					}

					for (int i = 0; i < newDystPola.Count; i += batchSize)
						db.BulkInsert(newDystPola.Skip(i).Take(batchSize).ToList());
					for (int i = 0; i < updateDystPola.Count; i += batchSize)
						db.BulkUpdate(updateDystPola.Skip(i).Take(batchSize).ToList());
				}
			}
			catch (Exception ex) {
				// The exception is not rethrown, so callers learn of a failure only through
				// errMsg.
				errMsg = ex.Message;
			}
			finally {
				_pendingInserts.Clear();
				_pendingRemoves.Clear();
				_batchMode = false;
			}
		}
	}
}
