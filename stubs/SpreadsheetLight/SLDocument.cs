// Stand-in for the SpreadsheetLight library, written for this program: the members that
// Funciones.ExportarDataGridViewXLS calls (one sheet, cell values, save as .xlsx), handing on to
// DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
    public class SLDocument
    {
        private readonly SortedDictionary<int, SortedDictionary<int, Cell>> filas = new SortedDictionary<int, SortedDictionary<int, Cell>>();

        public void SetCellValue(int fila, int columna, string valor)
        {
            Poner(fila, columna, new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(valor ?? "")) });
        }

        public void SetCellValue(int fila, int columna, double valor)
        {
            Poner(fila, columna, new Cell { CellValue = new CellValue(valor.ToString(CultureInfo.InvariantCulture)) });
        }

        private void Poner(int fila, int columna, Cell celda)
        {
            if (!filas.TryGetValue(fila, out var celdas))
                filas[fila] = celdas = new SortedDictionary<int, Cell>();
            celda.CellReference = NombreColumna(columna) + fila;
            celdas[columna] = celda;
        }

        private static string NombreColumna(int columna)
        {
            string nombre = "";
            for (; columna > 0; columna = (columna - 1) / 26)
                nombre = (char)('A' + (columna - 1) % 26) + nombre;
            return nombre;
        }

        public void SaveAs(string ruta)
        {
            using (var documento = SpreadsheetDocument.Create(ruta, SpreadsheetDocumentType.Workbook))
            {
                var libro = documento.AddWorkbookPart();
                libro.Workbook = new Workbook();
                var hoja = libro.AddNewPart<WorksheetPart>();
                var datos = new SheetData();
                foreach (var fila in filas)
                {
                    var row = new Row { RowIndex = (uint)fila.Key };
                    foreach (var celda in fila.Value.Values)
                        row.Append(celda);
                    datos.Append(row);
                }
                hoja.Worksheet = new Worksheet(datos);
                // The single sheet is named Hoja1 here, while SpreadsheetLight names the default
                // sheet it creates Sheet1.
                libro.Workbook.AppendChild(new Sheets()).Append(new Sheet { Id = libro.GetIdOfPart(hoja), SheetId = 1, Name = "Hoja1" });
                libro.Workbook.Save();
            }
        }
    }
}
