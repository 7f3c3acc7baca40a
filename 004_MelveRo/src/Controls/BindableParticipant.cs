/*
 * Copies an ApplicationUser's name into a settable Name property on construction.
 */
using System.Net.Http;
using Fensatix.Core;

namespace MelveRo.Controls;

public class BindableParticipant
{
	public string Name { get; set; }

	public BindableParticipant(ApplicationUser usr)
	{
        Name = usr.Name;
	}
}
