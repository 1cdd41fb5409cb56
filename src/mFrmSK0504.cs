/*
 * Holds the form's combo boxes behind virtual properties and runs the form's startup steps. Twelve
 * of the properties move three event handlers (SelectionChangeCommitted, DropDownClosed, DropDown)
 * from the old control to the new one whenever they are assigned. The others only store and return
 * their backing field. The load method calls a fixed sequence of helper routines, starting with
 * subXml_画面定義_Read and ending with subコンボボックスデータ設定.
 */
using System;
using System.Windows.Forms;

namespace SK0504
{
	public partial class mFrmSK0504 : Form
	{
		/// <summary>
		/// Setting this property swaps the control and moves its handler subscriptions with it, so
		/// the form reacts only to the box currently stored in the field. The same
		/// detach-then-attach pattern repeats in every property that wires events below.
		/// </summary>
		internal virtual ComboBox cbo特売To
		{
			get { return _cbo特売To; }
			set
			{
				// The null check lets the first assignment, when the field is still null, skip
				// detaching. It also lets a later assignment of null clear the field without
				// touching any control.
				if (_cbo特売To != null)
				{
					// Handlers are removed before the field changes so the replaced control stops
					// calling this form. The step also matters when the same instance is assigned
					// twice. Detach then attach leaves one subscription, while attach alone would
					// leave two and each handler would run twice per event.
					_cbo特売To.SelectionChangeCommitted -= cbo特売To_SelectionChangeCommitted;
					_cbo特売To.DropDownClosed -= cbo特売To_DropDownClosed;
					_cbo特売To.DropDown -= cbo特売To_DropDown;
				}
				// Only after the old subscriptions are gone does the field point at the new
				// control. The getter returns this value from then on.
				_cbo特売To = value;
				// When the assigned value is null nothing is attached. The property then holds no
				// control and no handlers are left wired for it.
				if (_cbo特売To != null)
				{
					// The three handlers are attached to the new control in the same set that was
					// just removed from the old one. Adding or removing an event here needs the
					// matching line in the detach block above, or a subscription leaks or goes
					// missing.
					_cbo特売To.SelectionChangeCommitted += cbo特売To_SelectionChangeCommitted;
					_cbo特売To.DropDownClosed += cbo特売To_DropDownClosed;
					_cbo特売To.DropDown += cbo特売To_DropDown;
				}
			}
		}

		/// <summary>
		/// This property follows the same swap pattern as cbo特売To, with handlers named after this
		/// property.
		/// </summary>
		internal virtual ComboBox cboレジ番号To
		{
			get { return _cboレジ番号To; }
			set
			{
				if (_cboレジ番号To != null)
				{
					_cboレジ番号To.SelectionChangeCommitted -= cboレジ番号To_SelectionChangeCommitted;
					_cboレジ番号To.DropDownClosed -= cboレジ番号To_DropDownClosed;
					_cboレジ番号To.DropDown -= cboレジ番号To_DropDown;
				}
				_cboレジ番号To = value;
				if (_cboレジ番号To != null)
				{
					_cboレジ番号To.SelectionChangeCommitted += cboレジ番号To_SelectionChangeCommitted;
					_cboレジ番号To.DropDownClosed += cboレジ番号To_DropDownClosed;
					_cboレジ番号To.DropDown += cboレジ番号To_DropDown;
				}
			}
		}

		/// <summary>
		/// There is no event wiring here. Replacing this control changes only the stored reference,
		/// and no form handler reacts to its selection or drop-down.
		/// </summary>
		internal virtual ComboBox cbo顧客To
		{
			get { return _cbo顧客To; }
			set { _cbo顧客To = value; }
		}

		/// <summary>
		/// This property uses the same three-event swap, with the cbo担当To handlers.
		/// </summary>
		internal virtual ComboBox cbo担当To
		{
			get { return _cbo担当To; }
			set
			{
				if (_cbo担当To != null)
				{
					_cbo担当To.SelectionChangeCommitted -= cbo担当To_SelectionChangeCommitted;
					_cbo担当To.DropDownClosed -= cbo担当To_DropDownClosed;
					_cbo担当To.DropDown -= cbo担当To_DropDown;
				}
				_cbo担当To = value;
				if (_cbo担当To != null)
				{
					_cbo担当To.SelectionChangeCommitted += cbo担当To_SelectionChangeCommitted;
					_cbo担当To.DropDownClosed += cbo担当To_DropDownClosed;
					_cbo担当To.DropDown += cbo担当To_DropDown;
				}
			}
		}

		internal virtual ComboBox cbo商品To
		{
			get { return _cbo商品To; }
			set { _cbo商品To = value; }
		}

		/// <summary>
		/// Here DropDown is attached before the other two events. Each handler is on a different
		/// event, so this order does not change when any of them runs.
		/// </summary>
		internal virtual ComboBox cboクラスTo
		{
			get { return _cboクラスTo; }
			set
			{
				if (_cboクラスTo != null)
				{
					_cboクラスTo.DropDown -= cboクラスTo_DropDown;
					_cboクラスTo.SelectionChangeCommitted -= cboクラスTo_SelectionChangeCommitted;
					_cboクラスTo.DropDownClosed -= cboクラスTo_DropDownClosed;
				}
				_cboクラスTo = value;
				if (_cboクラスTo != null)
				{
					_cboクラスTo.DropDown += cboクラスTo_DropDown;
					_cboクラスTo.SelectionChangeCommitted += cboクラスTo_SelectionChangeCommitted;
					_cboクラスTo.DropDownClosed += cboクラスTo_DropDownClosed;
				}
			}
		}

		internal virtual ComboBox cboメーカーTo
		{
			get { return _cboメーカーTo; }
			set
			{
				if (_cboメーカーTo != null)
				{
					_cboメーカーTo.SelectionChangeCommitted -= cboメーカーTo_SelectionChangeCommitted;
					_cboメーカーTo.DropDownClosed -= cboメーカーTo_DropDownClosed;
					_cboメーカーTo.DropDown -= cboメーカーTo_DropDown;
				}
				_cboメーカーTo = value;
				if (_cboメーカーTo != null)
				{
					_cboメーカーTo.SelectionChangeCommitted += cboメーカーTo_SelectionChangeCommitted;
					_cboメーカーTo.DropDownClosed += cboメーカーTo_DropDownClosed;
					_cboメーカーTo.DropDown += cboメーカーTo_DropDown;
				}
			}
		}

		internal virtual ComboBox cbo仕入To
		{
			get { return _cbo仕入To; }
			set
			{
				if (_cbo仕入To != null)
				{
					_cbo仕入To.SelectionChangeCommitted -= cbo仕入To_SelectionChangeCommitted;
					_cbo仕入To.DropDownClosed -= cbo仕入To_DropDownClosed;
					_cbo仕入To.DropDown -= cbo仕入To_DropDown;
				}
				_cbo仕入To = value;
				if (_cbo仕入To != null)
				{
					_cbo仕入To.SelectionChangeCommitted += cbo仕入To_SelectionChangeCommitted;
					_cbo仕入To.DropDownClosed += cbo仕入To_DropDownClosed;
					_cbo仕入To.DropDown += cbo仕入To_DropDown;
				}
			}
		}

		/// <summary>
		/// This property uses the same detach-then-attach swap as the To boxes above.
		/// </summary>
		internal virtual ComboBox cbo部門To
		{
			get { return _cbo部門To; }
			set
			{
				if (_cbo部門To != null)
				{
					_cbo部門To.SelectionChangeCommitted -= cbo部門To_SelectionChangeCommitted;
					_cbo部門To.DropDownClosed -= cbo部門To_DropDownClosed;
					_cbo部門To.DropDown -= cbo部門To_DropDown;
				}
				_cbo部門To = value;
				if (_cbo部門To != null)
				{
					_cbo部門To.SelectionChangeCommitted += cbo部門To_SelectionChangeCommitted;
					_cbo部門To.DropDownClosed += cbo部門To_DropDownClosed;
					_cbo部門To.DropDown += cbo部門To_DropDown;
				}
			}
		}

		internal virtual ComboBox cbo分類To
		{
			get { return _cbo分類To; }
			set
			{
				if (_cbo分類To != null)
				{
					_cbo分類To.SelectionChangeCommitted -= cbo分類To_SelectionChangeCommitted;
					_cbo分類To.DropDownClosed -= cbo分類To_DropDownClosed;
					_cbo分類To.DropDown -= cbo分類To_DropDown;
				}
				_cbo分類To = value;
				if (_cbo分類To != null)
				{
					_cbo分類To.SelectionChangeCommitted += cbo分類To_SelectionChangeCommitted;
					_cbo分類To.DropDownClosed += cbo分類To_DropDownClosed;
					_cbo分類To.DropDown += cbo分類To_DropDown;
				}
			}
		}

		internal virtual ComboBox cbo大分類To
		{
			get { return _cbo大分類To; }
			set
			{
				if (_cbo大分類To != null)
				{
					_cbo大分類To.SelectionChangeCommitted -= cbo大分類To_SelectionChangeCommitted;
					_cbo大分類To.DropDownClosed -= cbo大分類To_DropDownClosed;
					_cbo大分類To.DropDown -= cbo大分類To_DropDown;
				}
				_cbo大分類To = value;
				if (_cbo大分類To != null)
				{
					_cbo大分類To.SelectionChangeCommitted += cbo大分類To_SelectionChangeCommitted;
					_cbo大分類To.DropDownClosed += cbo大分類To_DropDownClosed;
					_cbo大分類To.DropDown += cbo大分類To_DropDown;
				}
			}
		}

		internal virtual ComboBox cbo店舗To
		{
			get { return _cbo店舗To; }
			set
			{
				if (_cbo店舗To != null)
				{
					_cbo店舗To.SelectionChangeCommitted -= cbo店舗To_SelectionChangeCommitted;
					_cbo店舗To.DropDownClosed -= cbo店舗To_DropDownClosed;
					_cbo店舗To.DropDown -= cbo店舗To_DropDown;
				}
				_cbo店舗To = value;
				if (_cbo店舗To != null)
				{
					_cbo店舗To.SelectionChangeCommitted += cbo店舗To_SelectionChangeCommitted;
					_cbo店舗To.DropDownClosed += cbo店舗To_DropDownClosed;
					_cbo店舗To.DropDown += cbo店舗To_DropDown;
				}
			}
		}

		/// <summary>
		/// From here on, most From and To boxes are plain pass-through properties. The exceptions
		/// are the 客層 pair, which keep the three-event wiring.
		/// </summary>
		internal virtual ComboBox cbo発注日付From
		{
			get { return _cbo発注日付From; }
			set { _cbo発注日付From = value; }
		}

		internal virtual ComboBox cbo入荷日付From
		{
			get { return _cbo入荷日付From; }
			set { _cbo入荷日付From = value; }
		}

		internal virtual ComboBox cbo伝票日付From
		{
			get { return _cbo伝票日付From; }
			set { _cbo伝票日付From = value; }
		}

		internal virtual ComboBox cbo委託From
		{
			get { return _cbo委託From; }
			set { _cbo委託From = value; }
		}

		internal virtual ComboBox cbo伝票番号From
		{
			get { return _cbo伝票番号From; }
			set { _cbo伝票番号From = value; }
		}

		internal virtual ComboBox cbo振替区分From
		{
			get { return _cbo振替区分From; }
			set { _cbo振替区分From = value; }
		}

		internal virtual ComboBox cbo区分From
		{
			get { return _cbo区分From; }
			set { _cbo区分From = value; }
		}

		internal virtual ComboBox cbo端末番号From
		{
			get { return _cbo端末番号From; }
			set { _cbo端末番号From = value; }
		}

		internal virtual ComboBox cbo棚番号From
		{
			get { return _cbo棚番号From; }
			set { _cbo棚番号From = value; }
		}

		internal virtual ComboBox cbo酒級From
		{
			get { return _cbo酒級From; }
			set { _cbo酒級From = value; }
		}

		/// <summary>
		/// Among the From boxes, only this one wires events. It uses the same three handlers and
		/// the same detach-before-assign order as the To boxes.
		/// </summary>
		internal virtual ComboBox cbo客層From
		{
			get { return _cbo客層From; }
			set
			{
				if (_cbo客層From != null)
				{
					_cbo客層From.SelectionChangeCommitted -= cbo客層From_SelectionChangeCommitted;
					_cbo客層From.DropDownClosed -= cbo客層From_DropDownClosed;
					_cbo客層From.DropDown -= cbo客層From_DropDown;
				}
				_cbo客層From = value;
				if (_cbo客層From != null)
				{
					_cbo客層From.SelectionChangeCommitted += cbo客層From_SelectionChangeCommitted;
					_cbo客層From.DropDownClosed += cbo客層From_DropDownClosed;
					_cbo客層From.DropDown += cbo客層From_DropDown;
				}
			}
		}

		internal virtual ComboBox cbo時間From
		{
			get { return _cbo時間From; }
			set { _cbo時間From = value; }
		}

		internal virtual ComboBox cbo日付From
		{
			get { return _cbo日付From; }
			set { _cbo日付From = value; }
		}

		internal virtual ComboBox cbo年月From
		{
			get { return _cbo年月From; }
			set { _cbo年月From = value; }
		}

		/// <summary>
		/// The numbered ダミー From and To boxes are plain stored references with no handlers
		/// attached.
		/// </summary>
		internal virtual ComboBox cboダミー3From
		{
			get { return _cboダミー3From; }
			set { _cboダミー3From = value; }
		}

		internal virtual ComboBox cboダミー2From
		{
			get { return _cboダミー2From; }
			set { _cboダミー2From = value; }
		}

		internal virtual ComboBox cboダミー1From
		{
			get { return _cboダミー1From; }
			set { _cboダミー1From = value; }
		}

		internal virtual ComboBox cbo年月To
		{
			get { return _cbo年月To; }
			set { _cbo年月To = value; }
		}

		internal virtual ComboBox cboダミー3To
		{
			get { return _cboダミー3To; }
			set { _cboダミー3To = value; }
		}

		internal virtual ComboBox cboダミー2To
		{
			get { return _cboダミー2To; }
			set { _cboダミー2To = value; }
		}

		internal virtual ComboBox cboダミー1To
		{
			get { return _cboダミー1To; }
			set { _cboダミー1To = value; }
		}

		internal virtual ComboBox cbo発注日付To
		{
			get { return _cbo発注日付To; }
			set { _cbo発注日付To = value; }
		}

		internal virtual ComboBox cbo入荷日付To
		{
			get { return _cbo入荷日付To; }
			set { _cbo入荷日付To = value; }
		}

		internal virtual ComboBox cbo伝票日付To
		{
			get { return _cbo伝票日付To; }
			set { _cbo伝票日付To = value; }
		}

		internal virtual ComboBox cbo委託To
		{
			get { return _cbo委託To; }
			set { _cbo委託To = value; }
		}

		internal virtual ComboBox cbo伝票番号To
		{
			get { return _cbo伝票番号To; }
			set { _cbo伝票番号To = value; }
		}

		internal virtual ComboBox cbo振替区分To
		{
			get { return _cbo振替区分To; }
			set { _cbo振替区分To = value; }
		}

		internal virtual ComboBox cbo区分To
		{
			get { return _cbo区分To; }
			set { _cbo区分To = value; }
		}

		internal virtual ComboBox cbo端末番号To
		{
			get { return _cbo端末番号To; }
			set { _cbo端末番号To = value; }
		}

		internal virtual ComboBox cbo棚番号To
		{
			get { return _cbo棚番号To; }
			set { _cbo棚番号To = value; }
		}

		internal virtual ComboBox cbo酒級To
		{
			get { return _cbo酒級To; }
			set { _cbo酒級To = value; }
		}

		/// <summary>
		/// This is the To counterpart of cbo客層From. It uses its own handler set, so the two boxes
		/// of the pair are wired independently.
		/// </summary>
		internal virtual ComboBox cbo客層To
		{
			get { return _cbo客層To; }
			set
			{
				if (_cbo客層To != null)
				{
					_cbo客層To.SelectionChangeCommitted -= cbo客層To_SelectionChangeCommitted;
					_cbo客層To.DropDownClosed -= cbo客層To_DropDownClosed;
					_cbo客層To.DropDown -= cbo客層To_DropDown;
				}
				_cbo客層To = value;
				if (_cbo客層To != null)
				{
					_cbo客層To.SelectionChangeCommitted += cbo客層To_SelectionChangeCommitted;
					_cbo客層To.DropDownClosed += cbo客層To_DropDownClosed;
					_cbo客層To.DropDown += cbo客層To_DropDown;
				}
			}
		}

		/// <summary>
		/// The last two To properties are plain pass-through, like their From counterparts.
		/// </summary>
		internal virtual ComboBox cbo時間To
		{
			get { return _cbo時間To; }
			set { _cbo時間To = value; }
		}

		internal virtual ComboBox cbo日付To
		{
			get { return _cbo日付To; }
			set { _cbo日付To = value; }
		}

		/// <summary>
		/// The startup steps run one after another on the calling thread. If one throws, every step
		/// after it is skipped.
		/// </summary>
		private void mFrmSK0504_Load(object sender, EventArgs e)
		{
			// subXml_画面定義_Read runs before every other step, so all later routines run after it
			// has finished.
			subXml_画面定義_Read();
			subGetTenpoNM();
			//起動時の担当者略名表示
			subGetTantoNM();
			// sub画面項目セット処理 sits between the first two name lookups and the rest. Moving it changes
			// which lookups have already run when it executes.
			sub画面項目セット処理();
			subGetDbnriNM();
			subGetBunriNM();
			//起動時の部門名称表示
			subGetBumonNM();
			//起動時の仕入先名称表示
			subGetSiireNM();
			//起動時のメーカー名称表示
			subGetMakerNM();
			// subGetClassNM and subGetRegmfNM run after the name lookups listed above it and
			// before the final combo-box step.
			subGetClassNM();
			subGetRegmfNM();
			//起動時の商品名称表示
			subGetSnameNM();
			// subコンボボックスデータ設定 is the last call, so it runs after every name lookup in this method
			// has returned.
			subコンボボックスデータ設定();
		}
	}
}
