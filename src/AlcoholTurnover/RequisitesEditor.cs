/*
 * A dialog for editing an organization's requisites, keeping one saved record per legal person in
 * a single XML file under the home path. The constructor reads that file, fills the controls from
 * the record whose id matches its argument, and binds the license and sale-type grids to in-memory
 * lists. ApplyJurPerson then overlays data from a legal person object and builds one sale-type row
 * per department, using the saved choices the constructor loaded, so it must run after
 * construction. Clicking OK turns the controls back into a record, replaces the stored record with
 * the same id and rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Brarovo.Common;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;

using ActionType = Brarovo.UI.Common.Controls.BrarovoGrid.ActionType;

namespace Brarovo.UI.AlcoholTurnover
{
		public partial class RequisitesEditor : XtraForm
		{
				private static readonly log4net.ILog Log = LogFactory.Instance.GetLogger(typeof(RequisitesEditor));

				/// <summary>
				/// A relative path without an extension, combined with Config.HomePath;
				/// SaveRequisites creates its folder when it is missing.
				/// </summary>
				private const string RequisitesFileName = @"AlcoholTurnover\OrgRequisites";
				private Guid jurPersonId;
				/// <summary>
				/// Holds the saved records of every legal person, not only the one being edited.
				/// Saving rewrites the whole list, so the other records are kept.
				/// </summary>
				private List<AlcDecOrganizationRequisites> requisitesList = new List<AlcDecOrganizationRequisites>();
				/// <summary>
				/// The same instance is the license grid's data, the target of DeleteLicense and
				/// the Licenses value of the record built for saving.
				/// </summary>
				private List<LicenseElement> licenses = new List<LicenseElement>();

				//версия отчета
				private const int PluginVersion = 6;

				/// <summary>
				/// The default choice for any department with no usable saved choice. The combo box
				/// shows the description because ToString returns it.
				/// </summary>
				private static readonly SaleTypeItem SaleTypeItem1
						= new SaleTypeItem("1", "\"1\" - в случае осуществления розничной продажи алкогольной продукции (за исключением пива и пивных напитков, сидра, пуаре и медовухи) при оказании услуг общественного питания");

				private static readonly SaleTypeItem SaleTypeItem2
						= new SaleTypeItem("2", "\"2\" - в случае осуществления розничной продажи алкогольной продукции в населенных пунктах, в которых отсутствует доступ к информационно-телекоммуникационной сети \"Интернет\", в том числе отсутствует точка доступа, определенная в соответствии с Федеральным законом от 7 июля 2003 г. N 126-ФЗ \"О связи\"");

				private static readonly SaleTypeItem SaleTypeItem3
						= new SaleTypeItem("3", "\"3\" - в случае осуществления розничной продажи спиртосодержащей непищевой продукции");

				private static readonly SaleTypeItem SaleTypeItem4
						= new SaleTypeItem("4", "\"4\" - в случае осуществления розничной продажи алкогольной продукции, размещенной на бортах воздушных судов в качестве припасов в соответствии с правом Союза и законодательством Российской Федерации о таможенном регулировании");

				private static readonly SaleTypeItem SaleTypeItem5
						= new SaleTypeItem("5", "\"5\" - в случае осуществления розничной продажи алкогольной и спиртосодержащей продукции, ввозимой в Российскую Федерацию в качестве припасов в соответствии с установленными правом Союза особенностями совершения таможенных операций в отношении припасов");

				private static readonly SaleTypeItem SaleTypeItem6
						= new SaleTypeItem("6", "\"6\" - в случае осуществления розничной продажи алкогольной продукции, помещаемой под таможенную процедуру беспошлинной торговли.\"");

				/// <summary>
				/// Maps the stored number ("1" to "6") back to its item when saved choices are
				/// restored in ApplyJurPerson.
				/// </summary>
				private static readonly Dictionary<string, SaleTypeItem> SaleTypeItems
						= new Dictionary<string, SaleTypeItem>
						{
								{ SaleTypeItem1.Number, SaleTypeItem1 },
								{ SaleTypeItem2.Number, SaleTypeItem2 },
								{ SaleTypeItem3.Number, SaleTypeItem3 },
								{ SaleTypeItem4.Number, SaleTypeItem4 },
								{ SaleTypeItem5.Number, SaleTypeItem5 },
								{ SaleTypeItem6.Number, SaleTypeItem6 }
						};
				/// <summary>
				/// Rows of the sale-type grid. The list is empty until ApplyJurPerson fills it, so
				/// a save before that call stores no sale types.
				/// </summary>
				private readonly List<SaleTypeGridRecord> saleTypeRecords = new List<SaleTypeGridRecord>();
				/// <summary>
				/// Department id to the saved sale-type number, taken from the loaded record and
				/// read only by ApplyJurPerson.
				/// </summary>
				private readonly Dictionary<Guid, string> savedSaleTypesByDepartmentId = new Dictionary<Guid, string>();

				public RequisitesEditor(Guid jurPersonId)
				{
						InitializeComponent();

						// Skips file access and data binding when the form is created inside the
						// designer.
						if (DesignMode)
								return;

						// The argument only selects which saved record to load. The jurPersonId
						// field is set by ApplyRequisitesToControls or ApplyJurPerson.
						LoadSavedRequisites(jurPersonId);
						SetToolTip(pictureBoxInfo);

						//Добавим контекстное меню для таблицы с лицензиями
						brarovoGridLicenses.ContextAction += brarovoGridLicenses_ContextAction;

						// Bound after LoadSavedRequisites so the grid starts with any licenses
						// that were read from the file.
						bindingSourceLicenses.DataSource = licenses;
						// Makes the bound grid reread the list's contents.
						bindingSourceLicenses.ResetBindings(false);

						// Bound to a list that is still empty. ApplyJurPerson fills it inside
						// BeginDataUpdate/EndDataUpdate so the grid shows the new rows.
						gridSaleType.DataSource = saleTypeRecords;

						// The item objects themselves are added, so an edit in the SaleType column
						// stores a SaleTypeItem in the row.
						comboBoxSaleType.Items.Clear();
						comboBoxSaleType.Items.Add(SaleTypeItem1);
						comboBoxSaleType.Items.Add(SaleTypeItem2);
						comboBoxSaleType.Items.Add(SaleTypeItem3);
						comboBoxSaleType.Items.Add(SaleTypeItem4);
						comboBoxSaleType.Items.Add(SaleTypeItem5);
						comboBoxSaleType.Items.Add(SaleTypeItem6);

						labelVersion.Text = string.Format("v. {0}", PluginVersion);

						// Runs after LoadSavedRequisites, so this value replaces any country code
						// loaded from the file. ApplyJurPerson can still set another one.
						txtCountryCode.EditValue = AddressElement.CountryCodeRus;

						// The scroll minimum follows the table's designed size, narrowed by 20.
						// For example, a 700x900 table gives 680x900, and scrollbars appear once
						// the form is smaller than that.
						scrollableControl.AutoScrollMinSize = new System.Drawing.Size(tableLayoutPanel1.Size.Width - 20, tableLayoutPanel1.Size.Height);
				}

				/// <summary>
				/// Only row deletion is handled here. The designer hides the add, edit and
				/// clipboard menu items for this grid.
				/// </summary>
				void brarovoGridLicenses_ContextAction(object sender, ContextMenuActionArgs arg)
				{
						if (arg.Action == ActionType.DeleteRow)
						{
								DeleteLicense(arg.RowHandle);
						}
				}

				/// <summary>
				/// Row handles are view positions, so the handle is translated to the list index
				/// before removal. The new-item row and other non-data handles fail the first check
				/// and are ignored.
				/// </summary>
				private void DeleteLicense(int rowHandle)
				{
						if (!gridViewLicenses.IsValidDataRow(rowHandle))
								return;
						try
						{
								// The list is a plain List<T> that raises no change notifications.
								// Wrapping the removal makes the grid refresh at EndDataUpdate.
								gridViewLicenses.BeginDataUpdate();

								var index = gridViewLicenses.GetDataSourceRowIndex(rowHandle);
								licenses.RemoveAt(index);
						}
						finally
						{
								gridViewLicenses.EndDataUpdate();
						}
				}

				/// <summary>
				/// Gives any control an information-style tooltip whose title and text come from
				/// resources. The constructor applies it to the info picture.
				/// </summary>
				public void SetToolTip(Control control)
				{
						toolTipController.SetToolTipIconType(control, ToolTipIconType.Information);
						toolTipController.SetTitle(control, Resources.AddressToolTipTitle);
						toolTipController.SetToolTip(control, Resources.AddressToolTipCaption);
				}

				private void LoadSavedRequisites(Guid id)
				{
						try
						{
								var xmlFile = Path.Combine(Config.HomePath, RequisitesFileName);

								// With no file, the list stays empty and the controls keep their
								// designer defaults.
								if (!File.Exists(xmlFile))
										return;

								var serializer = new XmlSerializer(typeof(List<AlcDecOrganizationRequisites>));

								using (var file = new FileStream(xmlFile, FileMode.Open, FileAccess.Read))
								{
										requisitesList =
												(List<AlcDecOrganizationRequisites>)serializer.Deserialize(file);
								}

								if (requisitesList != null)
								{
										foreach (var requisites in requisitesList)
										{
												// The dictionary is rebuilt from its list form,
												// which is the form stored in the XML. A duplicate
												// department id or a missing list raises an
												// exception that ends in the catch below.
												requisites.SaleTypesByDepartmentId
														= requisites.SaleTypesByDepartmentIdList.ToDictionary(
																r => r.DepartmentId,
																r => r.SaleType);
										}

										// If several records share the id, the first one wins. If
										// none matches, null is passed and the controls stay
										// unchanged.
										ApplyRequisitesToControls(requisitesList.FirstOrDefault(r => r.JurPersonId == id));
								}
						}
						catch (Exception ex)
						{
								// with no list, saving fails and leaves the file that couldn't be read as it is
								requisitesList = null;
								GuiUtil.ShowErrorMessage(this, Resources.RequisitesEditorLoadFailure);
								Log.Error("Loading requisites failed", ex);
						}
				}

				/// <summary>
				/// Copies a saved record into the controls through the requisites properties.
				/// Licenses are appended to the existing list, not replacing it. Sale types are
				/// only stored for ApplyJurPerson, because grid rows come from the departments.
				/// </summary>
				private void ApplyRequisitesToControls(AlcDecOrganizationRequisites requisites)
				{
						if (requisites == null)
								return;

						textEditBeerOrgLocationAddress.EditValue = requisites.OrgLocationAddressAsString;
						textEditBeerOrgBusinessAddress.EditValue = requisites.OrgBusinessAddessAsString;
						textEditBeerPersonLocationAddress.EditValue = requisites.PersonLocationAddressAsString;
						textEditBeerPersonaBusinessAddress.EditValue = requisites.PersonBusinessAddressAsString;

						jurPersonId = requisites.JurPersonId;
						OrgName = requisites.OrgName;
						Inn = requisites.Inn;
						Kpp = requisites.Kpp;
						PhoneNumber = requisites.PhoneNumber;
						EMail = requisites.EMail;
						CountryCode = requisites.CountryCode;
						Postcode = requisites.Postcode;
						RegionCode = requisites.RegionCode;
						District = requisites.District;
						Town = requisites.Town;
						InhabitedLocality = requisites.InhabitedLocality;
						Street = requisites.Street;
						House = requisites.House;
						Building = requisites.Building;
						Letter = requisites.Letter;
						Apartment = requisites.Apartment;

						ChiefFirstName = requisites.ChiefFirstName;
						ChiefLastName = requisites.ChiefLastName;
						ChiefMiddleName = requisites.ChiefMiddleName;

						AccountantFirstName = requisites.AccountantFirstName;
						AccountantMiddleName = requisites.AccountantMiddleName;
						AccountantLastName = requisites.AccountantLastName;

						if (requisites.Licenses != null)
						{
								licenses.AddRange(requisites.Licenses);
						}

						DictionaryHelper.Set(savedSaleTypesByDepartmentId, requisites.SaleTypesByDepartmentId);
				}

				/// <summary>
				/// Builds a new record from the controls' current text. Sale types are filled in
				/// both their dictionary and list forms from the grid rows, and Licenses is the
				/// live list itself.
				/// </summary>
				private AlcDecOrganizationRequisites GetRequisitesFromControls()
				{
						return
								new AlcDecOrganizationRequisites
								{
										JurPersonId = jurPersonId,
										OrgName = OrgName,
										Inn = Inn,
										Kpp = Kpp,
										PhoneNumber = PhoneNumber,
										EMail = EMail,
										CountryCode = CountryCode,
										Postcode = Postcode,
										RegionCode = RegionCode,
										District = District,
										Town = Town,
										InhabitedLocality = InhabitedLocality,
										Street = Street,
										House = House,
										Building = Building,
										Letter = Letter,
										Apartment = Apartment,
										SaleTypesByDepartmentId = GetRequesitesSaleTypes(),
										SaleTypesByDepartmentIdList = GetRequesitesSaleTypesList(),
										ChiefFirstName = ChiefFirstName,
										ChiefLastName = ChiefLastName,
										ChiefMiddleName = ChiefMiddleName,
										AccountantFirstName = AccountantFirstName,
										AccountantMiddleName = AccountantMiddleName,
										AccountantLastName = AccountantLastName,
										Licenses = licenses,
										OrgLocationAddressAsString = textEditBeerOrgLocationAddress.Text,
										OrgBusinessAddessAsString = textEditBeerOrgBusinessAddress.Text,
										PersonLocationAddressAsString = textEditBeerPersonLocationAddress.Text,
										PersonBusinessAddressAsString = textEditBeerPersonaBusinessAddress.Text
								};
				}

				/// <summary>
				/// Lets the caller read the edited values, for example after the dialog has closed.
				/// </summary>
				public AlcDecOrganizationRequisites GetRequisites()
				{
						return GetRequisitesFromControls();
				}

				/// <summary>
				/// Overlays legal person data on the controls. The name and id are always taken.
				/// INN, KPP and region code are taken only when non-empty, so saved values survive.
				/// Chief, accountant and address are taken only when their flags allow it, and the
				/// other address fields overwrite the controls even when empty. Afterwards the
				/// sale-type rows are rebuilt.
				/// </summary>
				public void ApplyJurPerson(JurPersonEx jurPerson)
				{
						if (jurPerson == null)
								return;

						OrgName = jurPerson.Name;
						jurPersonId = jurPerson.Id;

						if (!string.IsNullOrEmpty(jurPerson.Inn))
						{
								Inn = jurPerson.Inn;
						}						

						if (!string.IsNullOrEmpty(jurPerson.AccountingReasonCode))
						{
								Kpp = jurPerson.AccountingReasonCode;
						}

						if (jurPerson.HasChief)
						{
								ChiefLastName = jurPerson.ChiefLastName;
								ChiefFirstName = jurPerson.ChiefFirstName;
								ChiefMiddleName = jurPerson.ChiefMiddleName;
						}

						if (jurPerson.HasAccountant)
						{
								AccountantLastName = jurPerson.AccountantLastName;
								AccountantFirstName = jurPerson.AccountantFirstName;
								AccountantMiddleName = jurPerson.AccountantMiddleName;
						}

						if (jurPerson.Address.HasFullContent)
						{
								CountryCode = jurPerson.Address.CountryCode;
								Postcode = jurPerson.Address.Postcode;

								if (!string.IsNullOrEmpty(jurPerson.Address.RegionCode))
								{
									RegionCode = jurPerson.Address.RegionCode;
								}

								District = jurPerson.Address.District;
								Town = jurPerson.Address.City;
								InhabitedLocality = jurPerson.Address.InhabitedLocality;
								Street = jurPerson.Address.Street;
								House = jurPerson.Address.House;
								Building = jurPerson.Address.Building;
								Letter = jurPerson.Address.Letter;
								Apartment = jurPerson.Address.FlatNumber;
						}

						gridViewSaleType.BeginDataUpdate();
						try
						{
								saleTypeRecords.Clear();

								// Each department gets one row. A saved "3" restores item 3, while
								// a missing, null or unknown number such as "9" falls back to item
								// 1.
								foreach (var department in jurPerson.Departments)
								{
										SaleTypeItem saleType = SaleTypeItem1;

										string typeName;
										SaleTypeItem type;
										if (savedSaleTypesByDepartmentId.TryGetValue(department.Id, out typeName)
												&& typeName != null
												&& SaleTypeItems.TryGetValue(typeName, out type))
										{
												saleType = type;
										}

										saleTypeRecords.Add(new SaleTypeGridRecord(department, saleType));
								}
						}
						finally
						{
								gridViewSaleType.EndDataUpdate();
						}
				}

				#region RequisitesProperties

				/// <summary>
				/// Every getter returns the editor's displayed Text. The masked or formatted
				/// editors are set through EditValue, the rest through Text.
				/// </summary>
				public string OrgName
				{
						get { return txtOrgName.Text; }
						set { txtOrgName.Text = value; }
				}

				/// <summary>
				/// Set through EditValue so the mask configured in the designer applies to the
				/// incoming value.
				/// </summary>
				public string Inn
				{
						get { return txtINN.Text; }
						set { txtINN.EditValue = value; }
				}

				public string Kpp
				{
						get { return txtKPP.Text; }
						set { txtKPP.EditValue = value; }
				}

				public string PhoneNumber
				{
						get { return txtPhoneNumber.Text; }
						set { txtPhoneNumber.Text = value; }
				}

				public string EMail
				{
						get { return txtEMail.Text; }
						set { txtEMail.Text = value; }
				}

				/// <summary>
				/// Read back as displayed text, so the "n0" display format set in the designer
				/// affects what is saved.
				/// </summary>
				public string CountryCode
				{
						get { return txtCountryCode.Text; }
						set { txtCountryCode.EditValue = value; }
				}

				public string Postcode
				{
						get { return txtPostcode.Text; }
						set { txtPostcode.EditValue = value; }
				}

				public string RegionCode
				{
						get { return txtRegionCode.Text; }
						set { txtRegionCode.EditValue = value; }
				}

				public string District
				{
						get { return txtDistrict.Text; }
						set { txtDistrict.Text = value; }
				}

				public string Town
				{
						get { return txtTown.Text; }
						set { txtTown.Text = value; }
				}

				public string InhabitedLocality
				{
						get { return txtInhabitedLocality.Text; }
						set { txtInhabitedLocality.Text = value; }
				}

				public string Street
				{
						get { return txtStreet.Text; }
						set { txtStreet.Text = value; }
				}

				public string House
				{
						get { return txtHouse.Text; }
						set { txtHouse.Text = value; }
				}

				public string Building
				{
						get { return txtBuilding.Text; }
						set { txtBuilding.Text = value; }
				}

				public string Letter
				{
						get { return txtLetter.Text; }
						set { txtLetter.Text = value; }
				}

				public string Apartment
				{
						get { return txtApartment.Text; }
						set { txtApartment.Text = value; }
				}

				public string ChiefFirstName
				{
						get { return txtChiefFirstName.Text; }
						set { txtChiefFirstName.Text = value; }
				}

				public string ChiefMiddleName
				{
						get { return txtChierMiddleName.Text; }
						set { txtChierMiddleName.Text = value; }
				}

				public string ChiefLastName
				{
						get { return txtChiefLastName.Text; }
						set { txtChiefLastName.Text = value; }
				}

				public string AccountantFirstName
				{
						get { return txtAccountantFirstName.Text; }
						set { txtAccountantFirstName.Text = value; }
				}

				public string AccountantMiddleName
				{
						get { return txtAccountantMiddleName.Text; }
						set { txtAccountantMiddleName.Text = value; }
				}

				public string AccountantLastName
				{
						get { return txtAccountantLastName.Text; }
						set { txtAccountantLastName.Text = value; }
				}

				#endregion

				/// <summary>
				/// btnOk has DialogResult OK, so the dialog closes after this handler even when
				/// saving fails and shows its error.
				/// </summary>
				private void btnOk_Click(object sender, EventArgs e)
				{
						SaveRequisites();
				}

				/// <summary>
				/// Builds the record before the try block, then writes the full list back to the
				/// file.
				/// </summary>
				private void SaveRequisites()
				{
						var requisites = GetRequisitesFromControls();

						try
						{
								var xmlFile = Path.Combine(Config.HomePath, RequisitesFileName);

								// The folder is created only when both the file and its folder are
								// absent.
								if (!File.Exists(xmlFile) && !Directory.Exists(Path.GetDirectoryName(xmlFile)))
								{
										var dir = new DirectoryInfo(Path.GetDirectoryName(xmlFile));
										dir.Create();
								}

								// Removing by id first keeps at most one record per legal person
								// in the file.
								requisitesList.RemoveAll(r => r.JurPersonId == requisites.JurPersonId);
								requisitesList.Add(requisites);

								var serializer = new XmlSerializer(typeof(List<AlcDecOrganizationRequisites>));
								// FileMode.Create truncates any existing file, so the file holds
								// exactly the current list.
								using (var file = new FileStream(xmlFile, FileMode.Create, FileAccess.Write))
								{
										serializer.Serialize(file, requisitesList);
								}
						}
						catch (Exception ex)
						{
								GuiUtil.ShowErrorMessage(this, "Не удалось сохранить реквизиты.");
								Log.Error("Saving requisites failed", ex);
						}
				}

				/// <summary>
				/// Keyed by department id. A row without a selection is stored with a null number,
				/// which ApplyJurPerson later turns back into item 1.
				/// </summary>
				private Dictionary<Guid, string> GetRequesitesSaleTypes()
				{
						return saleTypeRecords
								.ToDictionary(
								r => r.Department.Id,
								r => (r.SaleType != null ? r.SaleType.Number : null));
				}

				/// <summary>
				/// The same pairs as GetRequesitesSaleTypes in list form, which is the form
				/// LoadSavedRequisites reads back from the XML.
				/// </summary>
				private List<AlcDecOrganizationRequisites.SaleTypeByDepartmentEntry> GetRequesitesSaleTypesList()
				{
						return saleTypeRecords.Select(r => new AlcDecOrganizationRequisites.SaleTypeByDepartmentEntry(
								r.Department.Id,
								r.SaleType != null ? r.SaleType.Number : null)).ToList();
				}

				/// <summary>
				/// Fills the activity code and type of a license added through the grid's new-item
				/// row from LicenseType.Value, so the user enters only the number and dates.
				/// </summary>
				private void gridViewLicenses_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
				{
						var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
						if (view == null)
								return;

						var newLicense = view.GetRow(e.RowHandle) as LicenseElement;

						if (newLicense == null)
								return;

						newLicense.ActivityCode = LicenseType.Value.Code;
						newLicense.ActivityType = LicenseType.Value.Type;
				}

				/// <summary>
				/// Тип элемента значения колонки 'Вид продукции'.
				/// </summary>
				private sealed class SaleTypeItem
				{
						/// <summary>
						/// The stored value for a department's choice and the key in SaleTypeItems.
						/// </summary>
						public string Number { get; private set; }
						public string Descritption { get; private set; }

						public SaleTypeItem(string number, string descritption)
						{
								Number = number;
								Descritption = descritption;
						}

						/// <summary>
						/// The combo box and grid cell display this text, not the number.
						/// </summary>
						public override string ToString()
						{
								return Descritption;
						}
				}

				/// <summary>
				/// Тип записи для отображения данных в таблице "Вид продукции", соответствующей подразделениям организации.
				/// </summary>
				private sealed class SaleTypeGridRecord
				{
						/// <summary>
						/// The department is fixed per row, while SaleType is writable so the
						/// grid's SaleType column can change it through the combo box.
						/// </summary>
						public DepartmentEntityEx Department { get; private set; }

						public SaleTypeItem SaleType { get; set; }

						public SaleTypeGridRecord(DepartmentEntityEx department, SaleTypeItem saleType)
						{
								Department = department;
								SaleType = saleType;
						}
				}
		}
}
