using System;
using System.Windows.Forms;

namespace MitaTra
{
	static class Program
	{
		/// <summary>
		/// With no arguments opens the search; with a unit-group key, and optionally its title,
		/// opens that group's profile.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length == 0)
				Application.Run(new frmComparabilidad());
			else if (args.Length == 1)
				Application.Run(new frmConsultaPerfil(Convert.ToInt32(args[0])));
			else
				Application.Run(new frmConsultaPerfil(Convert.ToInt32(args[0]), args[1]));
		}
	}
}
