using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MitaTra.Tests
{
	/// <summary>
	/// The search screen as the program starts it, and the NOC/SOC dialogs that its results open.
	/// </summary>
	public class ComparabilidadTests : IDisposable
	{
		readonly frmComparabilidad form = new frmComparabilidad();

		public ComparabilidadTests()
		{
			Datos.Crear();
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
		}

		T Control<T>(string nombre) where T : Control
		{
			return (T)form.Controls.Find(nombre, true)[0];
		}

		DataGridView Resultados
		{
			get { return Control<DataGridView>("gridResultados"); }
		}

		List<string> Buscar(string ocupacion, string clave)
		{
			Control<TextBox>("txtOcupacionBuscar").Text = ocupacion;
			Control<TextBox>("txtClaveGU").Text = clave;
			Control<Button>("cmdBuscar").PerformClick();
			return Resultados.Rows.Cast<DataGridViewRow>()
				.Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value + " " + r.Cells[3].Value)
				.ToList();
		}

		/// <summary>
		/// Fires CellClick as a mouse click does (a header click has row -1), the clicked cell made
		/// current first, and returns
		/// the title and the Clave/Descripción rows of the dialog it opens (null when none opens).
		/// </summary>
		Tuple<string, List<string>> Clic(int columna, int renglon)
		{
			Tuple<string, List<string>> abierto = null;
			Timer reloj = new Timer { Interval = 50 };
			reloj.Tick += delegate
			{
				frmComparaDetallle dialogo = Application.OpenForms.OfType<frmComparaDetallle>().FirstOrDefault();
				if (dialogo == null)
					return;
				DataGridView grid = (DataGridView)dialogo.Controls.Find("gridCompara", true)[0];
				abierto = Tuple.Create(dialogo.Text, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
					.Select(r => r.Cells[1].Value + " " + r.Cells[2].Value).ToList());
				((Button)dialogo.Controls.Find("button1", true)[0]).PerformClick();
			};
			reloj.Start();
			if (renglon >= 0)
				Resultados.CurrentCell = Resultados[columna, renglon];
			// Raised through the grid's own event list: Mono's OnCellClick takes no header row.
			object evento = typeof(DataGridView).GetField("CellClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			EventHandlerList eventos = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Resultados);
			((DataGridViewCellEventHandler)eventos[evento])(Resultados, new DataGridViewCellEventArgs(columna, renglon));
			reloj.Dispose();
			return abierto;
		}

		[Fact]
		public void BuscarPorOcupacion_ListaCadaGrupoUnaVezPorClave_YSinCoincidenciaVaciaLaLista()
		{
			// 1234 matches in two columns and 2210 only in o71, the last one.
			Assert.Equal(new[] { "1234 Choferes de autobús NOC SOC", "2210 Pilotos NOC SOC" }, Buscar("chofer", ""));
			Assert.Equal(1, Control<TabControl>("tabBusquedas").SelectedIndex);

			Assert.Empty(Buscar("bombero", ""));
		}

		[Fact]
		public void BuscarPorClave_ReemplazaLaBusquedaPorOcupacion()
		{
			Assert.Equal(new[] { "5000 Sin características NOC SOC" }, Buscar("chofer", "5000"));
		}

		[Fact]
		public void BuscarPorClaveNoNumerica_AvisaYNoBusca()
		{
			Buscar("chofer", "");
			form.muestraTab(0);
			bool avisado = false;
			Timer reloj = new Timer { Interval = 50 };
			reloj.Tick += delegate
			{
				Form aviso = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
				if (aviso == null)
					return;
				avisado = true;
				aviso.Close();
			};
			reloj.Start();

			List<string> resultados = Buscar("", "12a");
			reloj.Dispose();

			Assert.True(avisado);
			Assert.Equal(2, resultados.Count);
			Assert.Equal(0, Control<TabControl>("tabBusquedas").SelectedIndex);
		}

		[Fact]
		public void Limpiar_VaciaAmbasCajasYDejaLosResultados()
		{
			Buscar("chofer", "");
			form.muestraTab(0);

			Control<Button>("cmdLimpiar").PerformClick();

			Assert.Equal("", Control<TextBox>("txtOcupacionBuscar").Text);
			Assert.Equal("", Control<TextBox>("txtClaveGU").Text);
			Assert.Equal(2, Resultados.Rows.Count);
		}

		[Fact]
		public void BotonNOC_MuestraLasEntradasNOCDelGrupo()
		{
			Buscar("chofer", "");

			Tuple<string, List<string>> dialogo = Clic(2, 0);

			// In ID_DETALLE order; the entry with no NOC row is an empty line.
			Assert.Equal("Comparabilidad NOC", dialogo.Item1);
			Assert.Equal(new[] { "7411 Conductores de autobús", "7412 Choferes de transporte", " " }, dialogo.Item2);
		}

		[Fact]
		public void BotonSOC_MuestraLasEntradasSOCDelGrupo()
		{
			Buscar("chofer", "");

			Tuple<string, List<string>> dialogo = Clic(3, 0);

			Assert.Equal("Comparabilidad SOC", dialogo.Item1);
			Assert.Equal(new[] { "53-3052 Bus drivers" }, dialogo.Item2);
		}

		[Fact]
		public void ClicEnEncabezadoOClaveODescripcion_NoAbreNada()
		{
			Buscar("chofer", "");
			Clic(2, 0);

			Assert.Null(Clic(2, -1));
			Assert.Null(Clic(0, 1));
			Assert.Null(Clic(1, 1));
		}
	}
}
