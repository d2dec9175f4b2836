/*
 * Serializable player record derived from RestAPIHandler.JsonBody, which SendRestData carries. It
 * holds integer scores and boolean flags, plus the fields completato, durata, volteCaricamento,
 * dataInizio and dataFine.
 */
using System;
using ToolBox.Serialization;
using System.Runtime.CompilerServices;

[System.Serializable]
public class PlayerData : RestAPIHandler.JsonBody
{
    public int alcol;
    public int ansiaSociale;
    public int autolesionismo;
    public int bullismoAttivo;
    public int bullismoPassivo;
    public int dispersioneScolastica;
    public bool droga;
    public int empatia;
    public bool fumo;
    public int influenzabilita;
    public int attacchiRabbia;
    public int problemiAlimentari;
    public int problemiAutoritaEBorderline;
    public int sessualitaScorretta;
    public bool violenzaDomestica;

    public bool completato;
    public int durata;
    public int volteCaricamento;
    public string dataInizio;
    public string dataFine;
}
