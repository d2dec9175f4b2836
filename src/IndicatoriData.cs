/*
 * Indicator record with value equality: two instances are equal when all thirteen properties
 * match, and the hash is built from those same properties.
 */
using System;

public class IndicatoriData : IEquatable<IndicatoriData>
{
    public int alcol { get; set; }
    public int bullismoattivo { get; set; }
    public int bullismopassivo { get; set; }
    public int diffusione { get; set; }
    public bool droga { get; set; }
    public int empatia { get; set; }
    public bool fumo { get; set; }
    public int influenzabilita { get; set; }
    public bool isolamento { get; set; }
    public int noabusosostanze { get; set; }
    public bool sensibilita { get; set; }
    public bool sessualita { get; set; }
    public bool violenzadomestica { get; set; }

    public override bool Equals(object obj)
    {
        // The as cast turns a null or non-IndicatoriData argument into null, so the result is
        // false.
        return Equals(obj as IndicatoriData);
    }

    public bool Equals(IndicatoriData other)
    {
        return other != null && alcol == other.alcol && bullismoattivo == other.bullismoattivo && bullismopassivo == other.bullismopassivo && diffusione == other.diffusione && droga == other.droga && empatia == other.empatia && fumo == other.fumo && influenzabilita == other.influenzabilita && isolamento == other.isolamento && noabusosostanze == other.noabusosostanze && sensibilita == other.sensibilita && sessualita == other.sessualita && violenzadomestica == other.violenzadomestica;
    }

    public override int GetHashCode()
    {
        // HashCode.Combine takes at most eight values, so the properties are split into two groups
        // whose hashes are added. Equal records always get equal hashes.
        return HashCode.Combine(alcol, bullismoattivo, bullismopassivo, diffusione, droga, empatia, fumo) + HashCode.Combine(influenzabilita, isolamento, noabusosostanze, sensibilita, sessualita, violenzadomestica);
    }
}
