/*
 * Builds the retail alcohol sales journal as an Excel file and opens it in Excel when Excel is
 * installed. Export assembles the page as a chain of one-row print links: a fixed preamble with
 * the organisation's details, a column header, then the records grouped by sale date. Each date
 * group is followed by totals per product code, per product name and for the whole date. Every row
 * is an array of cells whose Left and Width are fractions of the printable page width; AdjustCells
 * lays them side by side, and TextLink turns them into equal-height bricks. After the xlsx file is
 * written, OpenExportedFile autoscales the sheet through Excel automation and saves it again.
 */
namespace Brarovo.UI.AlcoholTurnover
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Threading;

	using DevExpress.Utils;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrintingLinks;

	using global::Brarovo.Framework.Common;

	using Plugin.AlcoholDeclaration;
	using Plugin.AlcoholDeclaration.Properties;

	using FrameworkResources = global::Brarovo.Framework.Properties.Resources;

	using AlcoholJournalDataModel = global::Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalDataModel;
	using Common.Helpers;

	using UI.Common;

	/// <summary>
	/// Выгрузчик журнала учета объемов розничных продаж в Excel.
	/// </summary>
	public class AlcoholJournalExcelExporter
	{
		/// <summary>
		/// Full output path; the four-argument constructor builds it once, so the timestamp in the
		/// name is the construction time, not the export time.
		/// </summary>
		private readonly string fileName;
		private readonly string organizationName;
		private readonly string inn;
		private readonly string address;
		/// <summary>
		/// Enumerated once per Export; date groups follow the order in which each date first
		/// appears, and records of one date that are not adjacent still land in the same group.
		/// </summary>
		private readonly ICollection<AlcoholJournalDataModel.AlcoholJournalRecord> records;

		/// <summary>
		/// Line-height divisor used in CreateDetailAreaImpl to estimate how many text lines a
		/// measured cell height spans, which sets the extra vertical padding.
		/// </summary>
		private const float AverageCellHeight = 16.02148f;

		/// <summary>
		/// Background of the per-code and per-product subtotal rows.
		/// </summary>
		private readonly Color codeSummaryColor = Color.LemonChiffon;
		/// <summary>
		/// Background of the per-date total row, which closes each date group.
		/// </summary>
		private readonly Color dateSummaryColor = Color.DarkKhaki;

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="fileName">Имя файла выгрузки.</param>
		/// <param name="organizationName">Имя организации.</param>
		/// <param name="inn">ИНН организации.</param>
		/// <param name="address">Адрес организации.</param>
		/// <param name="records">Запись журнала учета объемов розничных продаж.</param>
		public AlcoholJournalExcelExporter(string fileName, string organizationName, string inn, string address, ICollection<AlcoholJournalDataModel.AlcoholJournalRecord> records)
		{
			this.fileName = fileName;
			this.organizationName = organizationName;
			this.inn = inn;
			this.address = address;
			this.records = records;
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="organizationName">Имя организации.</param>
		/// <param name="inn">ИНН организации.</param>
		/// <param name="address">Адрес организации.</param>
		/// <param name="records">Запись журнала учета объемов розничных продаж.</param>
		public AlcoholJournalExcelExporter(string organizationName, string inn, string address, ICollection<AlcoholJournalDataModel.AlcoholJournalRecord> records)
			: this(GetExportFilePath(organizationName), organizationName, inn, address, records)
		{
		}

		/// <summary>
		/// Метод экспорта в Excel.
		/// </summary>
		/// <param name="firstItemIndex">Индекс первого элемента.</param>
		/// <returns>Истина - в случае успешного экспорта, ложь - иначе.</returns>
		public bool Export(int firstItemIndex)
		{
			// The default export path lies in this temp folder, so it has to exist before
			// ExportToXlsx writes into it.
			OfficeHelper.CreateTempFolderBrarovo();

			var printingSystem = new PrintingSystem();
			CompositeLink compositeLink = new CompositeLink(printingSystem);

			var areas = new[]
			{
				RightTopAreaRow("Приложение №1"),
				RightTopAreaRow("к приказу Федеральной службы"),
				RightTopAreaRow("по регулированию алкогольного рынка"),
				RightTopAreaRow("от 19.06.2015 № 164"),
				EmptyRow(),
				HeaderAreaRow("Журнал учета объема розничной продажи"),
				HeaderAreaRow("алкогольной и спиртосодержащей продукции"),
				EmptyRow(),
				RequisitesAreaRow("Наименование организации, Ф.И.О. индивидуального предпринимателя", organizationName),
				EmptyRow(),
				RequisitesAreaRow("ИНН/КПП организации, ИНН индивидуального предпринимателя", inn),
				EmptyRow(),
				RequisitesAreaRow("Адрес места осуществления деятельности организацией, индивидуальным предпринимателем", address),
				EmptyRow()
			};
			foreach (var areaRow in areas)
			{
				// Preamble rows pass exportAsText, so their cells are not exported in native Excel
				// format.
				compositeLink.Links.Add(new TextLink(areaRow, true));
			}

			compositeLink.Links.Add(new TextLink(HeaderRow(), true));

			// Passed by reference into RecordRow, so numbering runs on across date groups. For
			// example, a start of 1 with groups of 3 and 2 records numbers them 1 to 5.
			var itemIndex = firstItemIndex;

			// Keyed by the full SaleDate value, so records of one calendar day with different time
			// parts fall into separate groups.
			var groupedRecords = this.records.GroupBy(record => record.SaleDate);
			foreach (var recordsGroup in groupedRecords)
			{
				foreach (var record in recordsGroup)
				{
					// Record rows come first; the subtotal rows for this date follow them.
					compositeLink.Links.Add(new TextLink(RecordRow(record, ref itemIndex)));
				}

				var groupedByAlcCode = recordsGroup.GroupBy(record => record.AlcCode);
				foreach (var codeGroup in groupedByAlcCode.ToList())
				{
					compositeLink.Links.Add(new TextLink(SummaryRow(codeGroup, Resources.AlcoholJournalReportSummaryByAlcCode + codeGroup.Key, codeSummaryColor)));
				}

				var groupedByAlcProduct = recordsGroup.GroupBy(record => record.EgaisProductName);
				foreach (var productGroup in groupedByAlcProduct.ToList())
				{
					compositeLink.Links.Add(new TextLink(SummaryRow(productGroup, Resources.AlcoholJournalReportSummaryByProduct + productGroup.Key, codeSummaryColor)));
				}

				compositeLink.Links.Add(new TextLink(SummaryRow(recordsGroup, Resources.AlcoholJournalReportSummaryByDate, dateSummaryColor)));
			}

			// Writes all links in the order they were added, so the order of Links.Add calls is
			// the row order of the sheet.
			compositeLink.ExportToXlsx(fileName);
			printingSystem.Dispose();

			// A missing file means the export failed; false is returned and Excel is not opened.
			if (File.Exists(fileName)) //Проверяем, создался ли файл.
			{
				//открываем файл
				OpenExportedFile(fileName);
				return true;
			}

			return false;
		}

		/// <summary>
		/// The label cell's width of 0.885 equals the sum of the first six record columns
		/// (0.05+0.12+0.12+0.395+0.11+0.09). The sum of Amount therefore sits exactly under the
		/// quantity column.
		/// </summary>
		private static ExcelExportCell[] SummaryRow(IEnumerable<AlcoholJournalDataModel.AlcoholJournalRecord> records, string summaryText, Color summaryColor)
		{
			var font = new Font("Times", 9f, FontStyle.Bold);
			return AdjustCells(
				new ExcelExportCell(summaryText)
				{
					Width = 0.885f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Font = font,
					Color = summaryColor
				},
				new ExcelExportCell(records.Sum(r => r.Amount).ToString(CultureInfo.CurrentCulture))
				{
					Width = 0.115f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Font = font,
					Color = summaryColor
				});
		}

		/// <summary>
		/// Mutates the given cells in place, giving each a Left equal to the running sum of the
		/// preceding widths, and returns the same array. For the record row this yields lefts 0,
		/// 0.05, 0.17, 0.29, 0.685, 0.795 and 0.885.
		/// </summary>
		private static ExcelExportCell[] AdjustCells(params ExcelExportCell[] cells)
		{
			var left = 0f;
			foreach (var cell in cells)
			{
				cell.Left = left;
				left += cell.Width;
			}
			return cells;
		}

		/// <summary>
		/// Post-increments index, so the row shows the current value and the caller's counter
		/// advances by one. The barcode column is left empty, and the widths match HeaderRow column
		/// by column.
		/// </summary>
		private static ExcelExportCell[] RecordRow(AlcoholJournalDataModel.AlcoholJournalRecord record, ref int index)
		{
			return AdjustCells(
				new ExcelExportCell((index++).ToString(CultureInfo.CurrentCulture))
				{
					Width = 0.05f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				},
				new ExcelExportCell(record.SaleDate.ToShortDateString())
				{
					Width = 0.12f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				},
				new ExcelExportCell(string.Empty)
				{
					Width = 0.12f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				},
				new ExcelExportCell(record.EgaisProductName)
				{
					Width = 0.395f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				},
				new ExcelExportCell(record.AlcCode)
				{
					Width = 0.11f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				},
				new ExcelExportCell(Convert.ToString(record.Capacity))
				{
					Width = 0.09f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				},
				new ExcelExportCell(record.Amount.ToString(CultureInfo.CurrentCulture))
				{
					Width = 0.115f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom
				});
		}

		/// <summary>
		/// Height = 3 makes every header cell three single-line heights tall, regardless of how its
		/// text wraps.
		/// </summary>
		private static ExcelExportCell[] HeaderRow()
		{
			return AdjustCells(
				new ExcelExportCell("№ п/п")
				{
					Width = 0.05f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				},
				new ExcelExportCell("Дата розничной продажи")
				{
					Width = 0.12f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				},
				new ExcelExportCell("Штриховой код")
				{
					Width = 0.12f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				},
				new ExcelExportCell("Наименование продукции")
				{
					Width = 0.395f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				},
				new ExcelExportCell("Код вида продукции")
				{
					Width = 0.11f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				},
				new ExcelExportCell("Емкость (л)")
				{
					Width = 0.09f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				},
				new ExcelExportCell("Количество (штук)")
				{
					Width = 0.115f,
					Sides = BorderSide.Left | BorderSide.Right | BorderSide.Top | BorderSide.Bottom,
					Height = 3
				});
		}

		/// <summary>
		/// A single full-width cell with empty text; TextLink measures "A" for it, so it takes one
		/// line of height.
		/// </summary>
		private static ExcelExportCell[] EmptyRow()
		{
			return new[] { new ExcelExportCell(string.Empty) };
		}

		private static ExcelExportCell[] RightTopAreaRow(string text)
		{
			// Occupies the rightmost 40% of the page: left 0.6 plus width 0.4.
			return new[] { new ExcelExportCell(text) { Left = 0.6f, Width = 0.4f } };
		}

		private static ExcelExportCell[] HeaderAreaRow(string text)
		{
			// Keeps the default full width, so Center centres the title across the whole page.
			return new[] { new ExcelExportCell(text) { Alignment = HorzAlignment.Center, Font = new Font("Times", 12f, FontStyle.Bold) } };
		}

		private static ExcelExportCell[] RequisitesAreaRow(string requisiteName, string requisiteValue)
		{
			// Splits the page 33/67; the bottom border on the value cell draws an underline
			// beneath the value.
			return AdjustCells(new ExcelExportCell(requisiteName) { Width = 0.33f, VerticalAlignment = VertAlignment.Bottom },
				new ExcelExportCell(requisiteValue) { Width = 0.67f, Sides = BorderSide.Bottom, VerticalAlignment = VertAlignment.Bottom });
		}

		/// <summary>
		/// One cell of an export row. Left and Width are fractions of the page's client width.
		/// Height 0 means the height comes from measuring the text; a positive Height is a count of
		/// single-line heights. A null Font or Color falls back to the graphics font or a
		/// transparent background.
		/// </summary>
		private sealed class ExcelExportCell
		{
			public string Text { get; private set; }

			public float Left { get; set; }
			public float Width { get; set; }
			public int Height { get; set; }

			public HorzAlignment Alignment { get; set; }
			public VertAlignment VerticalAlignment { get; set; }
			public BorderSide Sides { get; set; }
			public Font Font { get; set; }
			public Color? Color { get; set; }

			public ExcelExportCell(string text)
			{
				Text = text;
				// A default width of 1 lets single-cell rows span the whole page without calling
				// AdjustCells.
				Width = 1;
			}
		}

		private sealed class TextLink : Link
		{
			private readonly ExcelExportCell[] row;
			private readonly bool exportAsText;

			public TextLink(ExcelExportCell[] row, bool exportAsText = false)
			{
				this.row = row;
				this.exportAsText = exportAsText;

				// The cells are drawn only when the printing system raises CreateDetailArea during
				// document creation, not in this constructor.
				CreateDetailArea += CreateDetailAreaImpl;
			}

			/// <summary>
			/// Создает область печати.
			/// </summary>
			/// <param name="sender">Объект, породивший событие печати.</param>
			/// <param name="e">Аргументы события создаиня области печати.</param> 
			private void CreateDetailAreaImpl(object sender, CreateAreaEventArgs e)
			{
				// In the first pass the cell heights are measured, and the tallest one becomes the
				// height of every brick in the row, so borders line up.
				float fullWidth = e.Graph.ClientPageSize.Width;
				float maxHeightHeader = 0;

				foreach (var item in row)
				{
					var previousFont = e.Graph.Font;
					if (item.Font != null) e.Graph.Font = item.Font;
					int width = Convert.ToInt32(fullWidth * item.Width);
					// Blank text is measured as "A", so an empty cell still gets one line of
					// height. The text wraps at the cell's pixel width.
					var size = e.Graph.MeasureString(string.IsNullOrWhiteSpace(item.Text) ? "A" : item.Text, e.Graph.Font, width, StringFormat.GenericDefault);
					var localHeight = size.Height;
					size = e.Graph.MeasureString("A");
					// A fixed Height replaces the wrapped measurement with that many heights of a
					// single "A" line.
					if (item.Height != 0) localHeight = size.Height * item.Height;
					int count = (int)(localHeight / AverageCellHeight);
					if (!item.Text.IsNullOrWhiteSpace() && (count >= 1))
					{
						// Adds 3 units per estimated line for non-blank text. For example, a
						// measured height of 32.5 gives count 2 and a final height of 38.5.
						localHeight += (3 * (count));
					}
					if (localHeight > maxHeightHeader) maxHeightHeader = localHeight;
					// Restores the font so that one cell's Font does not carry over to the next
					// cell or to the next link.
					e.Graph.Font = previousFont;
				}

				foreach (var item in row)
				{
					var previousFont = e.Graph.Font;
					if (item.Font != null) e.Graph.Font = item.Font;
					// Fractions are turned into page units and rounded to 4 decimals, so
					// neighbouring cells meet where the summed widths say they should.
					float leftBourderReport = (float)Math.Round(fullWidth * item.Left, 4);
					float widthColumnReport = (float)Math.Round(fullWidth * item.Width, 4);
					var title = new TextBrick
					{
						Rect = new RectangleF(leftBourderReport, 0, widthColumnReport, maxHeightHeader),
						Text = item.Text,
						Font = e.Graph.Font,
						BackColor = item.Color ?? Color.Transparent,
						Sides = item.Sides,
						HorzAlignment = item.Alignment,
						VertAlignment = item.VerticalAlignment,
						XlsExportNativeFormat = exportAsText ? DefaultBoolean.False : DefaultBoolean.Default
					};
					e.Graph.DrawBrick(title);
					e.Graph.Font = previousFont;
				}
			}
		}

		/// <summary>
		/// Открыть созданный экспортированный файл.
		/// </summary>
		private void OpenExportedFile(string exportFilePath)
		{
			// Without Excel the file is still exported, and Export still returns true; only the
			// post-processing is skipped.
			if (ExcelHelper.ExcelInstalled())
			{
				var excelHelper = new ExcelHelper(false);
				object excel = null;
				object workBook = null;
				object worksheet = null;

				var currentCultureInfo = Thread.CurrentThread.CurrentCulture;
				try
				{
					// Открыть файл в Excel
					excel = excelHelper.OpenFile(exportFilePath, false, false);
					// The automation calls after opening run under en-US. The original culture is
					// restored in the finally block, even when a call throws.
					Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); ;
					// Получить workBook
					workBook = ExcelHelper.GetFirstWorkbook(excel);

					// Получить worksheet
					worksheet = ExcelHelper.GetSheet(workBook, 1);

					ExcelHelper.PerformAutoScale(excel, worksheet);
					ExcelHelper.ActivateFirstCell(worksheet);

					OfficeHelper.SetObjectVisible(excel, true);

					// Saves the autoscaled layout back over the exported file.
					excelHelper.SaveChanges(excel, workBook, exportFilePath);
				}
				finally
				{
					// COM references are released in the reverse order of acquisition, whether or
					// not the steps above succeeded.
					OfficeHelper.ReleaseComReference(ref worksheet);
					OfficeHelper.ReleaseComReference(ref workBook);
					OfficeHelper.ReleaseComReference(ref excel);
					excelHelper.Dispose();
					Thread.CurrentThread.CurrentCulture = currentCultureInfo;
				}
			}
		}

		/// <summary>
		/// Получить путь к выгружаемому файлу.
		/// </summary>
		/// <param name="organisationName">Имя организации.</param>
		/// <returns>Путь к выгружаемому файлу.</returns>
		private static string GetExportFilePath(string organisationName)
		{
			string exportFileName;
			try
			{
				// Puts the organisation name and the current time in round-trip ("O") format into
				// the file name. Any exception while building the name is caught below.
				exportFileName = string.Format("{0} ({1}) {2:O}{3}", "Журнал продаж алкоголя", organisationName, DateTime.Now, FrameworkResources.ExcelExportControlDefaultExcelFileExtension);
			}
			catch
			{
				// Fallback name from a generated GUID, which carries the same Excel extension.
				exportFileName = GuidGenerator.Next() + FrameworkResources.ExcelExportControlDefaultExcelFileExtension;
			}
			return OfficeHelper.GetNormalizeFilePath(OfficeHelper.TEMP_FOLDER_BRAROVO, exportFileName);
		}
	}
}
