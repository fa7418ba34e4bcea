// Part of the DevExpress stand-in: the tree list's print preview and its export of the rows on screen
// to PDF, HTML, Excel (SpreadsheetML) and RTF, each written in that format's plainest form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        /// <summary>The rows on screen as their level and the text of each visible cell.</summary>
        List<KeyValuePair<int, string[]>> ExportRows()
        {
            var columns = VisibleColumns();
            return Rows().Select(n => new KeyValuePair<int, string[]>(n.Level,
                columns.Select(c => Convert.ToString(n.GetValue(c))).ToArray())).ToList();
        }

        /// <summary>
        /// Shows the rows on A4 pages drawn at 100 dpi. The pages are drawn here, not by a printer
        /// driver, so the preview works where no printer is installed.
        /// </summary>
        public void ShowPrintPreview()
        {
            var rows = ExportRows();
            List<Bitmap> pages = new List<Bitmap>();
            int next = 0;
            do
            {
                Bitmap page = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    Rectangle area = new Rectangle(100, 100, 627, 969);
                    int height = Font.Height + 4;
                    int[] widths = ColumnWidths(area.Width);
                    for (int y = area.Top; next < rows.Count && y + height <= area.Bottom; y += height, next++)
                    {
                        for (int c = 0, x = area.Left; c < widths.Length; x += widths[c], c++)
                        {
                            int indent = c == 0 ? rows[next].Key * 20 : 0;
                            StringFormat format = new StringFormat { Alignment = c == 0 ? StringAlignment.Near : StringAlignment.Far };
                            g.DrawString(rows[next].Value[c], Font, Brushes.Black, new RectangleF(x + indent, y, widths[c] - indent, height), format);
                        }
                    }
                }
                pages.Add(page);
            }
            while (next < rows.Count);

            // A plain form of page images with no print, zoom or export commands, unlike the
            // DevExpress print preview window.
            using (Form preview = new Form { Text = "Print Preview", Size = new Size(880, 700), StartPosition = FormStartPosition.CenterParent })
            {
                FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
                foreach (Bitmap page in pages)
                    panel.Controls.Add(new PictureBox { Image = page, Size = page.Size, Margin = new System.Windows.Forms.Padding(10) });
                preview.Controls.Add(panel);
                preview.ShowDialog(FindForm());
            }
            pages.ForEach(p => p.Dispose());
        }

        public void ExportToHtml(string fileName)
        {
            StringBuilder html = new StringBuilder("<html>\n<head><meta charset=\"utf-8\"></head>\n<body>\n<table>\n");
            foreach (var row in ExportRows())
            {
                html.Append("<tr>");
                for (int c = 0; c < row.Value.Length; c++)
                    html.AppendFormat(c == 0 ? "<td style=\"padding-left:{0}px\">{1}</td>" : "<td align=\"right\">{1}</td>", row.Key * 20, WebUtility.HtmlEncode(row.Value[c]));
                html.Append("</tr>\n");
            }
            File.WriteAllText(fileName, html.Append("</table>\n</body>\n</html>\n").ToString(), Encoding.UTF8);
        }

        public void ExportToRtf(string fileName)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs20\n");
            foreach (var row in ExportRows())
            {
                rtf.AppendFormat("\\pard\\li{0}\\tqr\\tx8000 ", row.Key * 360);
                foreach (char ch in string.Join("\t", row.Value))
                {
                    if (ch == '\\' || ch == '{' || ch == '}')
                        rtf.Append('\\').Append(ch);
                    else if (ch == '\t')
                        rtf.Append("\\tab ");
                    else if (ch > 127)
                        rtf.AppendFormat("\\u{0}?", (short)ch);
                    else
                        rtf.Append(ch);
                }
                rtf.Append("\\par\n");
            }
            File.WriteAllText(fileName, rtf.Append("}\n").ToString(), Encoding.ASCII);
        }

        /// <summary>An Excel workbook in SpreadsheetML; a cell that holds a number is stored as one.</summary>
        public void ExportToXls(string fileName)
        {
            // Writes SpreadsheetML text rather than the binary Excel 97-2003 format that
            // DevExpress writes for ExportToXls.
            var rows = ExportRows();
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n"
                + "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n<Styles>\n");
            int levels = rows.Count == 0 ? 0 : rows.Max(r => r.Key);
            for (int level = 0; level <= levels; level++)
                xml.AppendFormat("<Style ss:ID=\"L{0}\"><Alignment ss:Indent=\"{0}\"/></Style>\n", level);
            xml.Append("</Styles>\n<Worksheet ss:Name=\"Sheet1\">\n<Table>\n");
            foreach (var row in rows)
            {
                xml.Append("<Row>");
                for (int c = 0; c < row.Value.Length; c++)
                {
                    decimal number;
                    bool numeric = decimal.TryParse(row.Value[c], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number);
                    xml.AppendFormat("<Cell{0}><Data ss:Type=\"{1}\">{2}</Data></Cell>", c == 0 ? " ss:StyleID=\"L" + row.Key + "\"" : "",
                        numeric ? "Number" : "String", WebUtility.HtmlEncode(row.Value[c]));
                }
                xml.Append("</Row>\n");
            }
            File.WriteAllText(fileName, xml.Append("</Table>\n</Worksheet>\n</Workbook>\n").ToString(), Encoding.UTF8);
        }

        /// <summary>A PDF of A4 pages in Helvetica: the first cell indented by level, the others right-aligned.</summary>
        public void ExportToPdf(string fileName)
        {
            // Rows sit at fixed positions, 50 to a page, with no column headers or embedded fonts,
            // and characters above 255 become '?' (see PdfText), unlike DevExpress, which lays the
            // export out as the printed control.
            const int perPage = 50;
            var rows = ExportRows();
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            List<string> pages = new List<string>();
            for (int first = 0; first == 0 || first < rows.Count; first += perPage)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf\n");
                for (int i = first; i < Math.Min(first + perPage, rows.Count); i++)
                {
                    int y = 800 - (i - first) * 15;
                    string[] cells = rows[i].Value;
                    for (int c = 0; c < cells.Length; c++)
                        content.AppendFormat("1 0 0 1 {0} {1} Tm ({2}) Tj\n", c == 0 ? 40 + rows[i].Key * 15 : 400 + c * 60 - cells[c].Length * 5, y, PdfText(cells[c]));
                }
                content.Append("ET");
                objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", content.Length, content));
                objects.Add(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {0} 0 R >>", objects.Count));
                pages.Add(objects.Count + " 0 R");
            }
            objects[1] = string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", string.Join(" ", pages), pages.Count);

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
            }
            int xref = pdf.Length;
            pdf.AppendFormat("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1);
            foreach (int offset in offsets)
                pdf.AppendFormat("{0:D10} 00000 n \n", offset);
            pdf.AppendFormat("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref);
            File.WriteAllBytes(fileName, Encoding.GetEncoding(28591).GetBytes(pdf.ToString()));
        }

        static string PdfText(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '(' || ch == ')')
                    sb.Append('\\');
                sb.Append(ch > 255 ? '?' : ch);
            }
            return sb.ToString();
        }
    }
}
