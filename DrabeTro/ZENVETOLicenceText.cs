/*
 * Holds the licence text the program can show, as one public static string. The text starts with a
 * German-language software licence agreement and continues with the notices for the bundled
 * third-party packages. Each package entry gives its name and version, then its licence text.
 */
using System;
using System.Collections.Generic;

namespace DrabeTro
{
    /// <summary>
    /// Static class with no instances and no methods, so callers read the text through the type
    /// name. The one field is set when the type is first used, and every part of the process then
    /// sees the same string.
    /// </summary>
    public static class ZENVETOLicenceText
    {
        /// <summary>
        /// The whole text is joined with + from literals, so a paragraph is changed by editing its
        /// literal, not at run time. Each paragraph ends in "\n" rather than the platform's own
        /// newline, and a view that splits or wraps lines sees only those breaks. The empty ""
        /// pieces and the blank source lines add nothing to the text. The last literal has no "\n",
        /// so the text ends without a newline. The field is neither const nor readonly. Any code
        /// can assign it, and that changes the text for every later reader.
        /// </summary>
        public static string licence = 
        "Evlador GmbH & CO.,KG\n"+
        "SOFTWARE-LIZENZVERTRAG EVLADOR Software\n"+
        "BENUTZERHINWEIS: BITTE LESEN SIE DIESEN LIZENZVERTRAG SORGFÄLTIG DURCH. WENN SIE DIE EVLADOR-SOFTWARE (\"SOFTWARE\") IN TEILEN ODER VOLLSTÄNDIG VERWENDEN, AKZEPTIEREN SIE ALLE BESTIMMUNGEN DIESES VERTRAGES, EINSCHLIESSLICH UND IM BESONDEREN DIE FOLGENDEN EINSCHRÄNKUNGEN: VERWENDUNG GEMÄSS ZIFFER 2; ÜBERTRAGBARKEIT GEMÄSS ZIFFER 4; GEWÄHRLEISTUNG GEMÄSS ZIFFER 6, UND HAFTUNG GEMÄSS ZIFFER 7. SIE BESTÄTIGEN, DASS DIESER VERTRAG EBENSO EINKLAGBAR IST WIE JEDER ANDERE SCHRIFTLICHE, AUSGEHANDELTE UND VON IHNEN UNTERZEICHNETE VERTRAG. DIESER VERTRAG IST IHNEN GEGENÜBER UND JEDER JURISTISCHEN PERSON GEGENÜBER, DIE DIE SOFTWARE ERHALTEN HAT UND IN DEREN NAMEN SIE GENUTZT WIRD, EINKLAGBAR. WENN SIE DEN BEDINGUNGEN NICHT ZUSTIMMEN, VERWENDEN SIE BITTE DIESE SOFTWARE NICHT\n"+
        "Die Rechte am geistigen Eigentum der Software stehen Evlador und ihren Lieferanten zu. Die Verwendung der Software ist nur im Rahmen dieser Vertragsbestimmungen erlaubt. Produkte von Dritten, die in der Software enthalten sind, können anderen Geschäftsbedingungen unterliegen. Informationen hierzu finden Sie typischerweise in Form eines separaten Lizenzvertrags.\n"+
        "1. Definitionen.\n"+
        "\"Software\" umfasst (a) den gesamten Inhalt der Dateien mit dem dieser Vertrag geliefert wird. Dazu gehören unter anderem (i) Computerinformationen und Software von Evlador oder Dritten; (ii) dazugehörige Begleitmaterialien oder -Dateien in schriftlicher Form (\"Dokumentation\"); sowie (iii) Schrifttypen und (b) alle Upgrades, modifizierte Versionen, Updates, Ergänzungen sowie Kopien der Ihnen von Evlador lizenzierten Software (im Weiteren als \"Updates\" bezeichnet). Der Begriff \"Verwendung\" bezieht sich auf den Zugriff, die Installation, das Herunterladen, Kopieren oder eine anderweitige Nutzung der Funktionen der Software gemäß der Dokumentation. \"Zulässige Anzahl\" bedeutet eine (1), sofern dies nicht anderweitig in einem gültigen, von Evlador gewährten Lizenzvertrag festgelegt ist. Der Begriff \"Computer\" steht für ein elektronisches Gerät, das Informationen in digitaler oder ähnlicher Form aufnehmen und in ein spezielles Resultat entsprechend einer Befehlsfolge umformen kann. \"Evlador\" steht für Evlador GmbH & Co.,KG.\n"+
        "2. Softwarelizenz. \n" +
        "Solange Sie den Bedingungen dieses Software-Lizenzvertrages (dieser \"Vertrag\") zustimmen, gewährt Ihnen Evlador eine nicht-exklusive Lizenz zur Verwendung der Software zu den in der Dokumentation beschriebenen Zwecken.\n"+
        "2.1. Allgemeine Verwendung\n"+
        "Sie dürfen Kopien der Software bis zur zulässigen Anzahl an Computern auf Ihrem Computer installieren und verwenden.\n"+
        "2.2. Sicherungskopie.\n"+
        "Sie sind zur Erstellung einer Sicherungskopie der Software unter der Voraussetzung berechtigt, dass diese Sicherungskopie auf keinem Computer installiert und verwendet wird. Eine Übertragung der Rechte zur Erstellung einer Sicherungskopie ist nicht zulässig, es sei denn, es werden sämtliche Rechte an der Software gemäß Ziffer 4 übertragen.\n"+
        "3. Geistiges Eigentum, Urheberschutz\n"+
        "Die Software und sämtliche autorisierten Kopien dieser Software, die Sie anfertigen, sind geistiges Eigentum von und gehören Evlador GmbH & Co.,KG und ihren Lieferanten. Struktur, Organisation und Code der Software stellen wertvolle Betriebsgeheimnisse und vertrauliche Informationen von Evlador GmbH & Co.,KG und ihren Lieferanten dar. Die Software ist gesetzlich geschützt. Sofern nicht ausdrücklich in diesem Vertrag festgelegt, werden Ihnen keine geistige Eigentumsrechte an der Software gewährt und sämtliche Rechte, die nicht ausdrücklich durch diesen Vertrag gewährt werden, sind Evlador und ihren Lieferanten vorbehalten.\n"+
        "4. Einschränkungen.\n"+
        "4.1. Hinweise. \n"+
        "Das Kopieren der Software, außer in den in Ziffer 2 aufgeführten Fällen, ist nicht gestattet. Jede von Ihnen erstellte Kopie der Software muss die gleichen urheber- und anderen schutzrechtlichen Hinweise aufweisen, die in oder auf der Software erscheinen.\n"+
        "4.2. Keine Änderungen. \n"+
        "Das Ändern, Anpassen oder Übersetzen der Software ist Ihnen nicht gestattet. Sie verpflichten sich ebenfalls, die Software nicht zu dekompilieren, zu disassemblieren, Reverse Engineering vorzunehmen oder auf andere Weise zu versuchen, den Quellcode der Software zu ermitteln, ausgenommen in dem Maße, in dem Sie gemäß geltendem Recht Reverse Engineering oder eine Dekompilierung vornehmen dürfen, weil Sie die Software dekompilieren müssen, um ihre volle Funktionsfähigkeit oder Interoperabilität mit anderen Computerprogrammen zu erreichen, und Sie zuerst bei Evlador die dazu notwendigen Informationen angefordert haben, und Evlador Ihnen solche Informationen nicht bereitgestellt hat. Evlador behält sich das Recht vor, für die Bereitstellung dieser Informationen angemessene Bedingungen aufzustellen und eine angemessene Gebühr zu verlangen. Die von Evlador bereitgestellten Informationen und alle anderen Informationen, die Sie im Rahmen der zulässigen Dekompilierung erhalten, dürfen nur zu den hierin aufgeführten Zwecken verwendet und nicht an Dritte weitergegeben werden, bzw. dazu genutzt werden, eine Software zu entwickeln, die dieser Software im Wesentlichen ähnlich ist. Anfragen zum Erhalt dieser Informationen sollten an den Evlador-Kundendienst gerichtet werden.\n"+
        "4.3. Übertragung. \n"+
        "Sie dürfen die Rechte an der Software nicht vermieten, verleihen, verkaufen, unterlizenzieren, abtreten oder übertragen, oder das Kopieren der Software weder in Teilen noch als Ganzes auf den Computer eines anderen Benutzers genehmigen, ausgenommen in den hier ausdrücklich erlaubten Fällen. Sie dürfen jedoch alle Ihre Rechte zur Verwendung der Software an eine andere natürliche oder juristische Person unter der Voraussetzung übertragen, daß (a) Sie den (i) vorliegenden Vertrag und die (ii) Software und sonstige Software oder Hardware, die mit der Software geliefert, verpackt oder auf dieser vorinstalliert ist, einschließlich aller Kopien, Updates und früherer Versionen an diese natürliche oder juristische Person übertragen, (b) Sie keine Kopien, einschließlich Sicherungskopien und sonstiger Kopien, die auf einem Computer gespeichert sind, zurückbehalten und (c) der Empfänger die Bestimmungen dieses Vertrags sowie sonstige Bestimmungen akzeptiert, nach denen Sie die Softwarelizenz legal erworben haben. Ungeachtet der vorstehenden Ausführungen, dürfen Sie keine Schulungs-, Vorab- oder Musterkopien der Software übertragen.\n"+
        "5. Updates.\n"+
        "Wenn die Software ein Update einer vorherigen Version der Software darstellt, müssen Sie über eine gültige Lizenz für die vorherige Version verfügen, um das Update gemäß der Definition in Ziffer 1 dieses Vertrages verwenden zu dürfen. Alle Updates werden Ihnen auf der Basis eines Lizenzaustauschs zur Verfügung gestellt. Sie stimmen zu, daß Sie durch die Verwendung des Updates freiwillig auf das Recht zur Verwendung der vorherigen Version verzichten. In Ausnahmefällen dürfen Sie eine vorherige Version der Software nach Erhalt des Updates auf Ihrem Computer weiterverwenden, jedoch nur um Ihnen die Umstellung auf die neue Version zu erleichtern. Dieses Recht wird Ihnen nur unter der Bedingung gewährt, daß (a) das Update und die vorherige Version auf demselben Computer installiert sind, (b) die vorherigen Versionen oder Kopien davon nicht an einen Dritten bzw. auf einen anderen Computer übertragen werden, außer es werden alle Kopien des Updates ebenfalls an einen Dritten bzw. auf einen anderen Computer übertragen, und (c) Sie bestätigen, daß sämtliche Verpflichtungen von Evlador zur Unterstützung der vorherigen Versionen der Software nach der Verfügbarkeit des Updates beendet sind.\n"+
        "6. GEWÄHRLEISTUNGSAUSSCHLUSS. \n"+
        "Die Software wird Ihnen \"WIE BESEHEN\" zur Verfügung gestellt, Evlador schließt jegliche Gewährleistung bezüglich ihrer Verwendung und Leistungsfähigkeit aus. EVLADOR UND IHRE LIEFERANTEN KÖNNEN KEINE GEWÄHRLEISTUNG FÜR DIE LEISTUNGSFÄHIGKEIT DER SOFTWARE ODER DIE ERZIELTEN ARBEITSERGEBNISSE BEI VERWENDUNG DER SOFTWARE ÜBERNEHMEN. EVLADOR UND IHRE LIEFERANTEN GEWÄHREN KEINE GARANTIEN, ZUSICHERUNGEN, BESTIMMUNGEN ODER BEDINGUNGEN (AUSDRÜCKLICHER ODER STILLSCHWEIGENDER NATUR, DIE ENTWEDER AUS EINER GESCHÄFTSBEZIEHUNG ODER EINEM HANDELSBRAUCH ENTSTEHEN, ODER AUS GESETZLICHEN, GEWOHNHEITSRECHTLICHTEN ODER ANDEREN VORSCHRIFTEN ABGELEITET WERDEN) HINSICHTLICH MARKTGÄNGIGKEIT, RECHTSMÄNGELFREIHEIT, INTEGRIERUNG ODER BRAUCHBARKEIT FÜR BESTIMMTE ZWECKE, ES SEI DENN, DERARTIGE GARANTIEN, ZUSICHERUNGEN, BESTIMMUNGEN ODER BEDINGUNGEN SIND GEMÄSS GELTENDEM RECHT DER JEWEILIGEN RECHTSORNDUNG VORGESCHRIEBEN UND KÖNNEN NICHT EINGESCHRÄNKT WERDEN. Die Bestimmungen in Ziffer 6 und 7 gelten über die Beendigung dieses Vertrags hinaus fort, ungeachtet der Gründe für die Beendigung. Daraus folgt jedoch weder stillschweigend noch ausdrücklich die Gewährung eines Nutzungsrechts an der Software für die Zeit nach Beendigung dieses Vertrags.\n"+
        "7. HAFTUNGSBESCHRÄNKUNG\n"+
        "EVLADOR UND IHRE LIEFERANTEN ÜBERNEHMEN KEINE HAFTUNG FÜR SCHÄDEN, ANSPRÜCHE ODER KOSTEN JEGLICHER ART SOWIE FÜR FOLGESCHÄDEN, MITTELBARE, ZUFÄLLIGE, INDIREKTE, STRAFSCHÄDEN, BESONDERE ODER SONSTIGE SCHÄDEN SOWIE FÜR FORDERUNGEN ODER SCHADENSERSATZANSPRÜCHE AUS ENTGANGENEM GEWINN BZW. VERLUSTEN, AUCH WENN EIN VERTRETER VON EVLADOR ÜBER DIE MÖGLICHKEIT SOLCHER VERLUSTE, SCHÄDEN, ANSPRÜCHE ODER KOSTEN BZW. ÜBER FORDERUNGEN DRITTER UNTERRICHTET WAR. DIE VORGENANNTEN BESCHRÄNKUNGEN UND AUSSCHLÜSSE GELTEN NUR SOWEIT NACH ANWENDBAREN ZWINGENDEN VORSCHRIFTEN DES NATIONALEN RECHTS ZULÄSSIG. DIE GESAMTE HAFTUNG VON EVLADOR UND IHRER LIEFERANTEN IM RAHMEN DIESES VERTRAGES, OB VERTRAGLICH ODER IN UNERLAUBTER HANDLUNG (EINSCHLIESSLICH FAHRLÄSSIGKEIT) BEGRÜNDET, IST AUF DEN BETRAG BEGRENZT, DER FÜR DIE SOFTWARE ENTRICHTET WURDE. Nicht beschränkt wird im Rahmen dieses Vertrags die Haftung im Falle von Tod oder Verletzung von Personen, wenn dies auf Fahrlässigkeit oder Betrug seitens Evlador zurückzuführen ist. Evlador handelt im Namen ihrer Lieferanten ausschließlich zum Zweck der Ablehnung, des Ausschlusses und/oder der Einschränkung von Verpflichtungen, Gewährleistungen oder Haftung gemäß dieses Vertrags, ansonsten aber handelt Evlador nicht im Auftrag ihrer Lieferanten. Weitere Informationen entnehmen Sie bitte den länderspezifischen Ausnahmen am Ende dieses Vertrags, sofern vorhanden, oder setzen Sie sich mit dem Evlador-Kundendienst in Verbindung.\n"+
        "8. Geltendes Recht.\n"+
        "Dieser Vertrag unterliegt dem geltenden Recht der Bundesrepublik Deutschland. Der Gerichtsstand ist Braunschweig.\n"+
        "9. Allgemeine Bestimmungen.\n"+
        "Wenn es sich herausstellt, dass ein Teil des vorliegenden Vertrags ungültig oder nicht durchsetzbar ist, so wird die Gültigkeit und Durchsetzbarkeit des übrigen Vertrags davon nicht berührt. Dieser Vertrag darf die gesetzlichen Rechte keiner Partei beeinträchtigen, die als Verbraucher handelt. Eine Änderung des vorliegenden Vertrags ist nur in schriftlicher Form zulässig, die von einem bevollmächtigten Vertreter von Evlador unterzeichnet werden muss. Von Evlador gewährte Lizenzen von Updates können zusätzliche bzw. andere Bestimmungen enthalten. Dies ist der vollständige Vertrag zwischen Ihnen und Evlador bezüglich der Software. Er ersetzt alle bisherigen Erklärungen, Besprechungen, Zusicherungen, Mitteilungen oder Werbungen mit Bezug zur Software.\n"+
        "10. 13. Besondere Ausnahmen\n"+
        "10.1. Beschränkte Gewährleistung für Benutzer in Deutschland und Österreich. \n"+
        "Wenn Sie die Software in Deutschland oder Österreich erworben und Sie Ihren gewöhnlichen Aufenthalt in einem dieser Länder haben, trifft Ziffer 6 nicht zu. Evlador gewährleistet stattdessen für den Zeitraum der Gewährleistungsfrist nach Erhalt der Software, daß die Software die in der Dokumentation beschriebenen Funktionen (\"die vereinbarten Funktionen\") bereitstellt, vorausgesetzt, sie wird entsprechend der empfohlenen Hardwarekonfiguration verwendet. Die in dieser Ziffer erwähnte \"Gewährleistungsfrist\" beträgt ein (1) Jahr für Geschäftskunden und zwei (2) Jahre für Privatkunden. Geringfügige Abweichungen von den vereinbarten Funktionen begründen keine Gewährleistungsansprüche. DIESE BESCHRÄNKTE GEWÄHRLEISTUNG GILT NICHT FÜR SOFTWARE, DIE IHNEN KOSTENLOS ZUR VERFÜFUNG GESTELLT WURDE, BEISPIELSWEISE UPDATES, VORAB- ODER TESTVERSIONEN, PRODUKT-SAMPLER ODER UNVERKÄUFLICHE MUSTERKOPIEN DER SOFTWARE ODER FÜR SOFTWARE, DIE VON IHNEN AUF EINE WEISE GEÄNDERT WURDE, DASS DEFEKTE VERURSACHT WURDEN. Um einen Gewährleistungsanspruch geltend zu machen, müssen Sie die Software auf unsere Kosten während des beschränkten Garantiezeitraums unter Vorlage des Kaufbelegs an den Händler, bei dem Sie die Software erworben haben, zurückgeben. Wenn die Funktionen der Software wesentlich von den in der Dokumentation aufgeführten Funktionen abweichen, ist Evlador dazu berechtigt, die Software - im Wege der Nacherfüllung und nach eigenem Ermessen - zu reparieren oder auszutauschen. Sollte dies fehlschlagen, sind Sie zu einer Minderung des Kaufpreises (Minderung) oder zum Rücktritt von dem Kaufvertrag (Rücktritt) berechtigt. Für weitere Informationen zur Gewährleistung setzen Sie sich bitte mit dem Evlador-Kundendienst in Verbindung.\n"+
        "10.2. Haftungsbeschränkung für Benutzer in Deutschland und Österreich.\n"+
        "10.2.1. \n"+
        "Wenn Sie die Software in Deutschland oder Österreich erworben und Ihren gewöhnlichen Aufenthalt in einem dieser Länder haben, gilt Ziffer 7 nicht. Vorbehaltlich der Bestimmungen in Ziffer 10.2.2 ist die gesetzliche Haftung von Evlador stattdessen auf folgende Punkte beschränkt: (i) Evlador übernimmt die Haftung nur in Höhe des zur Zeit des Abschlusses des Kaufvertrags typischerweise vorhersehbaren Schadens hinsichtlich derjenigen Schäden, die aus einer leicht fahrlässigen Verletzung einer wesentlichen Vertragspflicht herrühren; und (ii) Evlador haftet nicht für Schäden, die auf einer leicht fahrlässigen Verletzung unerheblicher Vertragspflichten beruhen.\n"+
        "10.2.2. \n"+
        "Die vorstehenden Haftungsbeschränkungen gelten jedoch nicht für die unabdingbare gesetzliche Haftung, insbesondere die Haftung nach dem deutschen Produkthaftungsgesetz, die Haftung aufgrund einer ausdrücklichen Garantie oder die Haftung für schuldhaft verursachte Personenschäden.\n"+
        "10.2.3. \n"+
        "Sie sind vorbehaltlich der Bestimmungen dieses Vertrags dazu verpflichtet, alle zur Vermeidung oder Verminderung von Schäden notwendigen, angemessenen Maßnahmen zu ergreifen, insbesondere zur Erstellung von Sicherungskopien der Software und Ihrer Computerdaten.\n"+
        "11. Zusätzliche Bedingungen für die Vorabversion.\n"+
        "Wenn es sich bei dem von Ihnen mit dieser Lizenz erworbenen Produkt um eine unverkäufliche Vorabversion bzw. um Beta-Software handelt (\"Vorabversionssoftware\"), gelten die Bedingungen der folgenden Ziffer. Wenn die in diesem Ziffer aufgeführten Bedingungen im Widerspruch zu anderen in diesem Vertrag aufgeführten Bedingungen stehen, gehen die Bedingungen dieser Ziffer hinsichtlich der Vorabversionssoftware allen anderen Bedingungen vor, jedoch nur, soweit dies für die Auflösung des betreffenden Widerspruchs notwendig ist. Sie erkennen an, daß es sich bei der Software um eine Vorabversion handelt, die nicht das endgültige Produkt von Evlador darstellt, und in der Fehler und Funktionsstörungen sowie andere Probleme auftreten können, die zu einem System- oder Hardwareabsturz- oder fehler bzw. zu Datenverlust führen können. Die Vorabversionssoftware wird Ihnen daher \"WIE BESEHEN\" zur Verfügung gestellt, und Evlador schließt sämtliche Garantie- oder Haftungsgewährleistungen Ihnen gegenüber aus. IN RECHTSORDNUNGEN, IN DENEN FÜR VORABVERSIONSSOFTWARE KEIN HAFTUNGSAUSSCHLUSS SONDERN NUR EINE EINSCHRÄNKUNG DESSEN ZULÄSSIG IST, BESCHRÄNKT SICH DIE HAFTUNG VON EVLADOR UND IHREN ZULIEFEREN AUF INSGESAMT FÜNFZIG EURO (50 EURO). Sie bestätigen, daß Evlador Ihnen weder versprochen noch garantiert hat, die Vorabversionssoftware zu einem zukünftigen Zeitpunkt anderen Personen anzukündigen bzw. zur Verfügung zu stellen. Sie bestätigen ferner, daß Evlador weder ausdrücklich noch stillschweigend Ihnen gegenüber verpflichtet ist, die Vorabversionssoftware öffentlich anzukündigen oder anzubieten, und daß Evlador kein Produkt zur Verfügung stellen muß, daß der Vorabversionssoftware ähnlich oder mit ihr kompatibel ist. Sie bestätigen damit entsprechend, daß jegliche Forschungs- oder Entwicklungsarbeit, die Sie in Bezug auf die Vorabversionssoftware bzw. zugehörige Produkte ausführen, in Ihr alleiniges Risiko fällt. Wenn Sie von Evlador während der Laufzeit dieses Vertrags dazu aufgefordert werden, werden Sie Evlador Rückmeldung bezüglich Ihrer Tests und der Verwendung der Vorabversionssoftware geben, einschließlich entsprechender Berichte über Fehler und Funktionsstörungen. Sie verpflichten sich, die Vorabversionssoftware nicht zu unterlizenzieren, leasen, vermieten, verleihen oder übertragen, und Sie sichern zu, daß Sie solche Vorgehensweisen unterlassen werden. Sie garantieren, daß Sie bei Erhalt einer späteren unveröffentlichten Version der Vorabversionssoftware bzw. bei Erhalt einer kommerziellen Vollversion von Evlador, sei es als Einzelprodukt oder als Teil eines Gesamtproduktes, die zuvor von Evlador erhaltene Vorabversionssoftware vernichten oder zurückgeben, und daß Sie sich den Bedingungen des Software-Lizenzvertrags einer solchen späteren Version der Vorabversionssoftwareunterwerfen.\n"+

        "Wenn Sie Fragen zu diesem Vertrag haben oder Informationen von Evlador wünschen, wenden Sie sich bitte an die Evlador-Niederlassung Ihres Zuständigkeitsbereiches. Anschriften und Kontaktinformationen liegen dem Produkt bei.\n"+

        "ExifLib.PCL (1.0.1)\n" +
        "Copyright 2017 Jordan Sample\n" +

        "   Licensed under the Apache License, Version 2.0 (the \"License\");\n" +
        "   you may not use this file except in compliance with the License.\n" +
        "   You may obtain a copy of the License at\n" +

        "     http://www.apache.org/licenses/LICENSE-2.0\n" +

        "   Unless required by applicable law or agreed to in writing, software\n" +
        "   distributed under the License is distributed on an \"AS IS\" BASIS,\n" +
        "   WITHOUT WARRANTIES OR CONDITIONS OF ANY KIND, either express or implied.\n" +
        "   See the License for the specific language governing permissions and\n" +
        "   limitations under the License.\n" +

        "Newtonsoft.Json (10.0.2)\n" +

         "The MIT License (MIT)\n" +

            "Copyright (c) 2007 Morgan Example\n" +

        "Permission is hereby granted, free of charge, to any person obtaining a copy of\n" +
        "this software and associated documentation files (the \"Software\"), to deal in\n" +
        "the Software without restriction, including without limitation the rights to\n" +
        "use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of\n" +
        "the Software, and to permit persons to whom the Software is furnished to do so,\n" +
        "subject to the following conditions:\n" +

        "The above copyright notice and this permission notice shall be included in all\n" +
        "copies or substantial portions of the Software.\n" +

        "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR\n" +
        "IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS\n" +
        "FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR\n" +
        "COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER\n" +
        "IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN\n" +
        "CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.\n" +

        "Xamarin.Forms (2.3.3.180)\n" +

        "The MIT License (MIT)\n" +

        "Copyright (c) .NET Foundation Contributors\n" +

        "All rights reserved.\n" +

        "Permission is hereby granted, free of charge, to any person obtaining a copy\n" +
        "of this software and associated documentation files (the \"Software\"), to deal\n" +
        "in the Software without restriction, including without limitation the rights\n" +
        "to use, copy, modify, merge, publish, distribute, sublicense, and/or sell\n" +
        "copies of the Software, and to permit persons to whom the Software is\n" +
        "furnished to do so, subject to the following conditions:\n" +

        "The above copyright notice and this permission notice shall be included in all\n" +
        "copies or substantial portions of the Software.\n" +

            "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR\n" +
            "IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY,\n" +
            "FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE\n" +
            "AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER\n" +
                "LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM,\n" +
                "OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE\n" +
                "SOFTWARE.\n" +

                "Newtonsoft.Json (9.0.1)\n" +

                "The MIT License (MIT)\n" +

                "Copyright (c) 2007 Morgan Example\n" +

                "Permission is hereby granted, free of charge, to any person obtaining a copy of\n" +
                "this software and associated documentation files (the \"Software\"), to deal in\n" +
                "the Software without restriction, including without limitation the rights to\n" +
                "use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of\n" +
                "the Software, and to permit persons to whom the Software is furnished to do so,\n" +
                "subject to the following conditions:\n" +

                "The above copyright notice and this permission notice shall be included in all\n" +
                "copies or substantial portions of the Software.\n" +

                "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR\n" +
                "IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS\n" +
                "FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR\n" +
                "COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER\n" +
                "IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN\n" +
                "CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.\n" +

                "Xamarin.Forms (2.3.3.180)\n" +

                "The MIT License (MIT)\n" +

                "Copyright (c) .NET Foundation Contributors\n" +

                "All rights reserved.\n" +

                "Permission is hereby granted, free of charge, to any person obtaining a copy\n" +
                "of this software and associated documentation files (the \"Software\"), to deal\n" +
                "in the Software without restriction, including without limitation the rights\n" +
                "to use, copy, modify, merge, publish, distribute, sublicense, and/or sell\n" +
                "copies of the Software, and to permit persons to whom the Software is\n" +
                "furnished to do so, subject to the following conditions:\n" +

                "The above copyright notice and this permission notice shall be included in all\n" +
                "copies or substantial portions of the Software.\n" +

                "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR\n" +
                "IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY,\n" +
                "FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE\n" +
                "AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER\n" +
                "LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM,\n" +
                "OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE\n" +
                "SOFTWARE.\n" +

                "Xamarin.Android.Support.Animated.Vector.Drawable (23.3.0)\n" +

                "Xamarin Component for Android Support Library\n" +

                "Xamarin™ Software License Agreement\n" +

                "PLEASE READ THIS AGREEMENT CAREFULLY. BY INSTALLING, DOWNLOADING OR OTHERWISE USING THE SOFTWARE (INCLUDING ITS COMPONENTS), YOU AGREE TO THE TERMS OF THIS AGREEMENT. IF YOU DO NOT AGREE WITH THESE TERMS, DO NOT DOWNLOAD, INSTALL OR USE THE SOFTWARE.\n" +

                "YOU MUST HAVE A SEPARATE VALID XAMARIN SOFTWARE LICENSE AGREEMENT FOR XAMARIN.IOS OR XAMARIN.ANDROID (WHICH MUST BE AN INDIE, BUSINESS, OR ENTERPRISE LICENSE) IN ORDER TO USE THE SOFTWARE COVERED BY THIS AGREEMENT.\n" +

                "1. RIGHTS AND LICENSES\n" +

                "1.1. This Xamarin Software License Agreement (“Agreement”) is a legal agreement between You (an entity or a person) and Xamarin Inc. (“Xamarin”). The software product identified in the title of this Agreement, any media and accompanying documentation (collectively the “Software”) is protected by the copyright laws and treaties of the United States (“U.S.”) and other countries and is subject to the terms of this Agreement. Any update or support release to the Software that You may download or receive that is not accompanied by a license agreement expressly superseding this Agreement is Software and governed by this Agreement. If the Software is an update or support release, then You must have validly licensed the version and quantity of the Software being updated or supported in order to install or use the update or support release. If Software You download or receive hereunder is an update or support release for a prior version of the software product identified in the title of this Agreement You had that was subject to the terms of a prior Xamarin software license agreement that differs from this Agreement and may apply to such Software You download or receive hereunder, then this Agreement supersedes such prior license agreement but only with respect to such Software downloaded or received hereunder.\n" +

                "You may only use the Software, as expressly permitted herein, in conjunction with Your Primary Xamarin Software. As used herein, “Your Primary Xamarin Software” means Xamarin.iOS software or Xamarin.Android software that is both (a) covered by a separate valid Xamarin software license agreement under which You are the licensee (Your “Primary Xamarin License”) and (b) for which You have acquired an Indie license, Business license, or Enterprise license under Your Primary Xamarin License.\n" +

                "" +
                "1.2. Components; Other License Terms. The Software may be comprised of numerous components that may be accompanied by separate license terms. In that case, the Software is a collective work of Xamarin; although Xamarin may not own the copyright to every component of the Software, Xamarin owns the collective work copyright for the Software.\n" +

                "Some of the components may be open source packages, developed independently, and accompanied by separate license terms. Your license rights with respect to any individual components accompanied by separate license terms are defined by those terms; nothing in this agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                "1.3. Instances. \"Instance\" means the initial copy of the Software necessary for use of the Software in conjunction with Your use of Your Primary Xamarin Software under Your Primary Xamarin License, and each additional copy (or partial copy) of the Software stored or loaded in memory or virtual memory. Each Instance of the Software (excluding the Redistributables) must be associated with an Indie Instance license, Business Instance license or Enterprise Instance license of Your Primary Xamarin Software (as “Indie Instance”, “Business Instance”, and “Enterprise Instance” are used in Your Primary Xamarin License) you have acquired, and may only be used by the individual that is permitted to use such Indie Instance, Business Instance, or Enterprise Instance under Your Primary Xamarin License.\n" +

                "1.4. Software License Grant. Subject to the terms and conditions of this Agreement, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to internally use the Software, during the term of this Agreement, solely in conjunction with Your Primary Xamarin Software to develop software applications as permitted in Your Primary Xamarin License (these applications may be referred to as “Apps” herein). Subject to Section 6.1 below , You may use the Software to build a Windows Phone OS version of Your App developed with Your Primary Xamarin Software ('Windows App\"), provided that such use is in strict compliance with the terms and conditions of this Agreement and all the terms and conditions applicable to Your Primary Xamarin Software licensed under Your Primary Xamarin License.\n" +

                "1.5. Redistributables License Grant. Subject to (a) the terms and conditions of this Agreement and (b) the terms and conditions of Your Primary Xamarin License that restrict or limit Your reproduction and distribution of Primary Redistributables (as defined below) (which terms and conditions, for clarity, will vary depending on whether you have an Indie, Business, or Enterprise license thereunder), which terms and conditions are hereby incorporated into this Agreement by reference and shall apply to Redistributables herein as if they were Primary Redistributables, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to reproduce and distribute the Redistributables (as defined below), during the term of this Agreement, in binary code form only and solely in combination with or in support of Your associated App You developed under Your Primary Xamarin License using the Software in conjunction with Your Primary Xamarin Software. In the course of Your using the Software in conjunction with Your Primary Xamarin Software, Your Primary Xamarin Software will provide You versions of the following files for Your distribution in combination with or in support of Your associated App: files included in subdirectories of the root “lib” directory of the Software with filenames ending in “.dll”, (each a “Redistributable” and together, the “Redistributables”). For clarity, the version of each Redistributable that is provided to You for distribution as described above may differ from the version of such file that is present with or in the Software generally or that is provided for distribution with other Apps, and so only the version provided by Your Primary Xamarin Software expressly for distribution with Your associated App as described above will be a “Redistributable” hereunder. For clarity, the Redistributables are included in the term “Software” hereunder.\n" +

                "1.6. Other License Terms and Restrictions.\n" +

                "The Software is protected by the copyright laws and treaties of the United States (\"U.S.\") and other countries and is subject to the terms of this Agreement. The Software is licensed to You, not sold.\n" +

                "The Software may be bundled with other software programs (\"Bundled Programs\"). Your license rights with respect to Bundled Programs accompanied by separate license terms are defined by those terms; nothing in this Agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                "Xamarin reserves all rights not expressly granted to You. You may not: (1) reverse engineer, decompile, or disassemble any Software provided that to the extent the foregoing prohibitions are expressly prohibited by applicable statutory law, Xamarin shall retain the maximum protection available against reverse engineering, decompiling, or disassembly under applicable law; (2) assign, sublicense, distribute (except as expressly permitted in Section 1.5 for Redistributables), or otherwise transfer any Software to any third party (without limitation, this prohibits You from (a) bundling any Software (including any Xamarin tools, libraries, or runtime) into a competing platform and (b) distributing Xamarin tools, libraries, or runtimes as library, source project, or other unfinished work (i.e., distribution is only permitted for Redistributables and as completely built App that is compiled, signed, and ready for distribution in accordance with Your Primary Xamarin License)); (3) reproduce any Software (except as expressly permitted in Section 1.5 for Redistributables); (4) create derivative works of, modify, adapt or translate any Software; (5) use any Software to provide services for any third party; (6) lease, rent, loan, share or otherwise use, or permit use of, any Software by or for any third party; (7) use, or permit use of, a single Instance by or for more than one individual; (8) remove any proprietary notices on or in any Software; (9) use any Software in a manner not in accordance with its documentation; or (10) use any Software in an illegal or fraudulent manner.\n" +

                "1.7. Evaluation Software. If the Software is an evaluation version or is provided to You for evaluation purposes, then Your license to use the Software is limited solely to internal evaluation purposes and in accordance with the terms of the evaluation offering under which You received the Software, including any limited evaluation period that may apply (which may also be indicated within the Software). Upon expiration of the evaluation period, You must discontinue use of the Software, return to an original state any actions performed by the Software, and delete the Software entirely from Your system. The Software may contain an automatic disabling mechanism that prevents its use after a certain period of time, so You should back up Your system and take other measures to prevent any loss of files or data. Without limiting the above, You may not use Evaluation Software to create an App.\n" +

                "2. MAINTENANCE AND SUPPORT\n" +

                "Xamarin has no obligation to provide support or maintenance for the Software. If Xamarin does provide any such support or maintenance and no separate agreement specifically applies to such support or maintenance, then the terms of this Agreement will govern the provision of such support or maintenance services (“Services“) and Xamarin may cease Services, in whole or part, at any time. For more information on Xamarin's current support offerings, see http://support.xamarin.com.\n" +

                "3. OWNERSHIP\n" +

                "No title to or ownership of the Software is transferred to You. Xamarin and/or its licensors retain all right, title and interest in and to all intellectual property rights in the Software and Services, including any adaptations or copies thereof. You acquire only a conditional license to use the Software.\n" +

                "4. WARRANTY DISCLAIMER\n" +

                    "4.1. Software. THE SOFTWARE IS PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND.\n" +

                    "THE SOFTWARE IS NOT DESIGNED, MANUFACTURED OR INTENDED FOR USE OR DISTRIBUTION WITH ON-LINE CONTROL EQUIPMENT IN HAZARDOUS ENVIRONMENTS REQUIRING FAIL-SAFE PERFORMANCE, SUCH AS IN THE OPERATION OF NUCLEAR FACILITIES, AIRCRAFT NAVIGATION, COMMUNICATION, OR CONTROL SYSTEMS, DIRECT LIFE SUPPORT MACHINES, WEAPONS SYSTEMS, OR OTHER USES IN WHICH FAILURE OF THE SOFTWARE COULD LEAD DIRECTLY TO DEATH, PERSONAL INJURY, OR SEVERE PHYSICAL OR ENVIRONMENTAL DAMAGE.\n" +

                    "THE SOFTWARE IS ONLY COMPATIBLE WITH CERTAIN COMPUTERS, OPERATING SYSTEMS AND VERSIONS OF YOUR PRIMARY XAMARIN SOFTWARE. Call Xamarin or Your reseller for information about compatibility.\n" +

                "4.2. Services. THE SERVICES (IF ANY) ARE PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND. As files may be altered or damaged in the course of Xamarin providing technical services, You agree to take appropriate measures to isolate and back up Your systems.\n" +

                "4.3. Non-Xamarin Products. The Software may include or be bundled with hardware or other software programs or services licensed or sold by an entity other than Xamarin. XAMARIN DOES NOT WARRANT NON-XAMARIN PRODUCTS OR SERVICES. ANY SUCH PRODUCTS OR SERVICES ARE PROVIDED ON AN “AS IS” BASIS. WARRANTY SERVICE IF ANY FOR NON-XAMARIN PRODUCTS IS PROVIDED BY THE PRODUCT LICENSOR IN ACCORDANCE WITH THE APPLICABLE LICENSOR WARRANTY.\n" +

                "4.4. General Disclaimer. EXCEPT AS OTHERWISE RESTRICTED BY LAW, XAMARIN DISCLAIMS AND EXCLUDES ANY AND ALL IMPLIED WARRANTIES, INCLUDING ANY WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, TITLE OR NON-INFRINGEMENT. XAMARIN MAKES NO WARRANTIES, REPRESENTATIONS OR PROMISES. XAMARIN DOES NOT WARRANT THAT THE SOFTWARE OR SERVICES WILL SATISFY YOUR REQUIREMENTS OR THAT THE OPERATION OF THE SOFTWARE OR SERVICES WILL BE UNINTERRUPTED. Some jurisdictions do not allow certain disclaimers and limitations of warranties, so portions of the above limitations may not apply to You. You may also have other rights which vary by state or jurisdiction.\n" +

                "5. LIMITATION OF LIABILITY\n" +

                "5.1. Consequential Losses. NEITHER XAMARIN NOR ANY OF ITS LICENSORS, SUBSIDIARIES, OR EMPLOYEES WILL IN ANY CASE BE LIABLE FOR ANY SPECIAL, INCIDENTAL, CONSEQUENTIAL, INDIRECT, TORT, ECONOMIC OR PUNITIVE DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES, INCLUDING LOSS OF PROFITS, BUSINESS OR DATA, EVEN IF ADVISED OF THE POSSIBILITY OF THOSE DAMAGES.\n" +

                "5.2. Direct Damages. IN NO EVENT WILL XAMARIN'S AGGREGATE LIABILITY FOR DIRECT DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES (WHETHER IN ONE INSTANCE OR A SERIES OF INSTANCES) EXCEED FIFTY UNITED STATES DOLLARS ($50 (U.S.)).\n" +

                "5.3. Exclusions. The above exclusions and limitations will not apply to claims relating to death or personal injury. In those jurisdictions that do not allow the exclusion or limitation of damages, Xamarin's liability shall be limited or excluded to the maximum extent allowed within those jurisdictions.\n" +

                "6. GENERAL TERMS\n" +

                "6.1. Term. This Agreement becomes effective on the date You legally acquire the Software and will automatically terminate on the earlier of the following: (i)Your breach any of the terms of this Agreement or (ii) the expiration or termination of Your Primary Xamarin License.\n" +

                "6.2. Benchmark Testing. This benchmark testing restriction applies to You if You are a software developer or licensor or if You are performing testing on the Software at the direction of or on behalf of a software developer or licensor. You may not, without Xamarin's prior written consent not to be unreasonably withheld, publish or disclose to any third party the results of any benchmark test of the Software. If You are a licensor of products that are functionally similar to or compete with the Software (“Similar Products”), or are acting on behalf of such a licensor, and You publish or disclose benchmark information on the Software in violation of this restriction, then notwithstanding anything to the contrary in the Similar Product's end user license agreement, and in addition to any other remedies Xamarin may have, Xamarin shall have the right to perform benchmark testing on Similar Products and to disclose and publish that benchmark information and You hereby represent that You have authority to grant such right to Xamarin.\n" +

                "6.3. Open Source. Nothing in this Agreement shall restrict, limit or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under any applicable open source licenses to any open source code contained in the Software.\n" +

                "6.4. Assignment; Transfer. Neither this Agreement, nor any rights or obligations hereunder, may be transferred, assigned or delegated without the prior written approval of Xamarin. Any such transfer, assignment or delegation made in contravention of this paragraph shall be null and void.\n" +

                "6.5. Law and Jurisdiction. This Agreement is and will be governed by and construed under the laws of the State of California, U.S., without giving effect to any conflicts of laws provision thereof or of any other jurisdiction that would produce a contrary result. Any action arising out of or relating to this Agreement may be brought before the courts of competent jurisdiction of the State of California, U.S., and You consent to the jurisdiction of such courts and waive any objections of improper venue or inconvenient forum. You consent to service of process by mail, nationally-recognized courier service, fax or email, to the contact information you provided to Xamarin at the time of your acquisition of the Software or thereafter.\n" +

                "6.6. Entire Agreement. This Agreement sets forth the entire understanding and agreement between You and Xamarin and may be amended or modified only by a written agreement agreed to by You and an authorized representative of Xamarin. NO LICENSOR, DISTRIBUTOR, DEALER, RETAILER, RESELLER, SALES PERSON, OR EMPLOYEE IS AUTHORIZED TO MODIFY THIS AGREEMENT OR TO MAKE ANY REPRESENTATION OR PROMISE THAT IS DIFFERENT FROM, OR IN ADDITION TO, THE TERMS OF THIS AGREEMENT.\n" +

                "6.7. Waiver. No waiver of any right under this Agreement will be effective unless in writing, signed by a duly authorized representative of the party to be bound. No waiver of any past or present right arising from any breach or failure to perform will be deemed to be a waiver of any future right arising under this Agreement.\n" +

                "6.8. Severability. If any provision in this Agreement is invalid or unenforceable, that provision will be construed, limited, modified or, if necessary, severed, to the extent necessary, to eliminate its invalidity or unenforceability, and the other provisions of this Agreement will remain unaffected.\n" +

                "6.9. Export Compliance. Any Software or technical information received under this Agreement (collectively, “Received Items”) may be subject to U.S. export controls and the trade laws of other countries. You agree to comply with all applicable export control regulations and to obtain any required licenses or classification to export, re-export or import Received Items. You may not use or otherwise export or re-export the Received Items except as authorized by U.S. law and the law of each jurisdiction that applies to Your activities. Without limiting the foregoing, You agree not to export or re-export any Received Items to (a) entities or persons on the then-current U.S. Treasury Department's list of Specially Designated Nationals, the then-current U.S. Department of Commerce Denied Person’s List or Entity List, or any other U.S. export exclusion list that is then applicable or (b) any embargoed or terrorist country as specified in the U.S. export laws. By installing, downloading or otherwise using the Received Items, You represent and warrant that You are not located in any such embargoed or terrorist country or on any such exclusion list. In addition, You agree not to use any Received Items for any purposes prohibited by United States law, including the development, design, manufacture or production of nuclear, missile, or chemical or biological weapons. Upon request, Xamarin will provide You specific information regarding applicable restrictions. However, Xamarin assumes no responsibility for Your failure to obtain any necessary export approvals.\n" +

                "6.10. U.S. Government Restricted Rights. Use, duplication, or disclosure by the U.S. Government is subject to the restrictions in FAR 52.227-14 (June 1987) Alternate III (June 1987), FAR 52.227-19 (June 1987), or DFARS 252.227-7013 (b) (3) (Nov 1995), or applicable successor clauses. Contractor/Manufacturer is Xamarin Inc., 430 Pacific Avenue, San Francisco, CA 94133.\n" +

                "6.11. Headings; Interpretation. Headings are provided for convenience only and will not be used to interpret the substance of this Agreement. The use of “include,” “includes,” or “including” herein will be read as if followed by the phrase “without limitation.”\n" +

                "6.12. Trademarks. Nothing in this Agreement shall be construed as conferring any right to You to use any name, logo, or other trademark of Xamarin, its affiliates or licensors.\n" +

                "6.13. Other. The application of the United Nations Convention of Contracts for the International Sale of Goods is expressly excluded.\n" +

                "© 2016 Xamarin Inc. All Rights Reserved.\n" +


                "Xamarin is a trademark of Xamarin Inc. in the United States and other countries.\n" +
                "20160301\n" +

                    "Xamarin.Android.Support.Design (23.3.0)\n" +

                    "The MIT License (MIT)\n" +

                    "Copyright (c) .NET Foundation Contributors\n" +

                    "Permission is hereby granted, free of charge, to any person obtaining a copy of this software and associated documentation files (the \"Software\"), to deal in the Software without restriction, including without limitation the rights to use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of the Software, and to permit persons to whom the Software is furnished to do so, subject to the following conditions:\n" +

                    "The above copyright notice and this permission notice shall be included in all copies or substantial portions of the Software.\n" +

                    "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.\n" +

                    "Xamarin.Android.Support.v4 (23.3.0)\n" +

                    "Xamarin™ Software License Agreement\n" +

                    "PLEASE READ THIS AGREEMENT CAREFULLY. BY INSTALLING, DOWNLOADING OR OTHERWISE USING THE SOFTWARE (INCLUDING ITS COMPONENTS), YOU AGREE TO THE TERMS OF THIS AGREEMENT. IF YOU DO NOT AGREE WITH THESE TERMS, DO NOT DOWNLOAD, INSTALL OR USE THE SOFTWARE.\n" +

                    "YOU MUST HAVE A SEPARATE VALID XAMARIN SOFTWARE LICENSE AGREEMENT FOR XAMARIN.IOS OR XAMARIN.ANDROID (WHICH MUST BE AN INDIE, BUSINESS, OR ENTERPRISE LICENSE) IN ORDER TO USE THE SOFTWARE COVERED BY THIS AGREEMENT.\n" +

                    "1. RIGHTS AND LICENSES\n" +

                    "1.1. This Xamarin Software License Agreement (“Agreement”) is a legal agreement between You (an entity or a person) and Xamarin Inc. (“Xamarin”). The software product identified in the title of this Agreement, any media and accompanying documentation (collectively the “Software”) is protected by the copyright laws and treaties of the United States (“U.S.”) and other countries and is subject to the terms of this Agreement. Any update or support release to the Software that You may download or receive that is not accompanied by a license agreement expressly superseding this Agreement is Software and governed by this Agreement. If the Software is an update or support release, then You must have validly licensed the version and quantity of the Software being updated or supported in order to install or use the update or support release. If Software You download or receive hereunder is an update or support release for a prior version of the software product identified in the title of this Agreement You had that was subject to the terms of a prior Xamarin software license agreement that differs from this Agreement and may apply to such Software You download or receive hereunder, then this Agreement supersedes such prior license agreement but only with respect to such Software downloaded or received hereunder.\n" +

                    "You may only use the Software, as expressly permitted herein, in conjunction with Your Primary Xamarin Software. As used herein, “Your Primary Xamarin Software” means Xamarin.iOS software or Xamarin.Android software that is both (a) covered by a separate valid Xamarin software license agreement under which You are the licensee (Your “Primary Xamarin License”) and (b) for which You have acquired an Indie license, Business license, or Enterprise license under Your Primary Xamarin License.\n" +

                    "" +
                    "1.2. Components; Other License Terms. The Software may be comprised of numerous components that may be accompanied by separate license terms. In that case, the Software is a collective work of Xamarin; although Xamarin may not own the copyright to every component of the Software, Xamarin owns the collective work copyright for the Software.\n" +

                    "Some of the components may be open source packages, developed independently, and accompanied by separate license terms. Your license rights with respect to any individual components accompanied by separate license terms are defined by those terms; nothing in this agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                    "1.3. Instances. \"Instance\" means the initial copy of the Software necessary for use of the Software in conjunction with Your use of Your Primary Xamarin Software under Your Primary Xamarin License, and each additional copy (or partial copy) of the Software stored or loaded in memory or virtual memory. Each Instance of the Software (excluding the Redistributables) must be associated with an Indie Instance license, Business Instance license or Enterprise Instance license of Your Primary Xamarin Software (as “Indie Instance”, “Business Instance”, and “Enterprise Instance” are used in Your Primary Xamarin License) you have acquired, and may only be used by the individual that is permitted to use such Indie Instance, Business Instance, or Enterprise Instance under Your Primary Xamarin License.\n" +

                    "1.4. Software License Grant. Subject to the terms and conditions of this Agreement, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to internally use the Software, during the term of this Agreement, solely in conjunction with Your Primary Xamarin Software to develop software applications as permitted in Your Primary Xamarin License (these applications may be referred to as “Apps” herein). Subject to Section 6.1 below , You may use the Software to build a Windows Phone OS version of Your App developed with Your Primary Xamarin Software ('Windows App\"), provided that such use is in strict compliance with the terms and conditions of this Agreement and all the terms and conditions applicable to Your Primary Xamarin Software licensed under Your Primary Xamarin License.\n" +

                    "1.5. Redistributables License Grant. Subject to (a) the terms and conditions of this Agreement and (b) the terms and conditions of Your Primary Xamarin License that restrict or limit Your reproduction and distribution of Primary Redistributables (as defined below) (which terms and conditions, for clarity, will vary depending on whether you have an Indie, Business, or Enterprise license thereunder), which terms and conditions are hereby incorporated into this Agreement by reference and shall apply to Redistributables herein as if they were Primary Redistributables, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to reproduce and distribute the Redistributables (as defined below), during the term of this Agreement, in binary code form only and solely in combination with or in support of Your associated App You developed under Your Primary Xamarin License using the Software in conjunction with Your Primary Xamarin Software. In the course of Your using the Software in conjunction with Your Primary Xamarin Software, Your Primary Xamarin Software will provide You versions of the following files for Your distribution in combination with or in support of Your associated App: files included in subdirectories of the root “lib” directory of the Software with filenames ending in “.dll”, (each a “Redistributable” and together, the “Redistributables”). For clarity, the version of each Redistributable that is provided to You for distribution as described above may differ from the version of such file that is present with or in the Software generally or that is provided for distribution with other Apps, and so only the version provided by Your Primary Xamarin Software expressly for distribution with Your associated App as described above will be a “Redistributable” hereunder. For clarity, the Redistributables are included in the term “Software” hereunder.\n" +

                    "1.6. Other License Terms and Restrictions.\n" +

                    "The Software is protected by the copyright laws and treaties of the United States (\"U.S.\") and other countries and is subject to the terms of this Agreement. The Software is licensed to You, not sold.\n" +

                    "The Software may be bundled with other software programs (\"Bundled Programs\"). Your license rights with respect to Bundled Programs accompanied by separate license terms are defined by those terms; nothing in this Agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                    "Xamarin reserves all rights not expressly granted to You. You may not: (1) reverse engineer, decompile, or disassemble any Software provided that to the extent the foregoing prohibitions are expressly prohibited by applicable statutory law, Xamarin shall retain the maximum protection available against reverse engineering, decompiling, or disassembly under applicable law; (2) assign, sublicense, distribute (except as expressly permitted in Section 1.5 for Redistributables), or otherwise transfer any Software to any third party (without limitation, this prohibits You from (a) bundling any Software (including any Xamarin tools, libraries, or runtime) into a competing platform and (b) distributing Xamarin tools, libraries, or runtimes as library, source project, or other unfinished work (i.e., distribution is only permitted for Redistributables and as completely built App that is compiled, signed, and ready for distribution in accordance with Your Primary Xamarin License)); (3) reproduce any Software (except as expressly permitted in Section 1.5 for Redistributables); (4) create derivative works of, modify, adapt or translate any Software; (5) use any Software to provide services for any third party; (6) lease, rent, loan, share or otherwise use, or permit use of, any Software by or for any third party; (7) use, or permit use of, a single Instance by or for more than one individual; (8) remove any proprietary notices on or in any Software; (9) use any Software in a manner not in accordance with its documentation; or (10) use any Software in an illegal or fraudulent manner.\n" +

                    "1.7. Evaluation Software. If the Software is an evaluation version or is provided to You for evaluation purposes, then Your license to use the Software is limited solely to internal evaluation purposes and in accordance with the terms of the evaluation offering under which You received the Software, including any limited evaluation period that may apply (which may also be indicated within the Software). Upon expiration of the evaluation period, You must discontinue use of the Software, return to an original state any actions performed by the Software, and delete the Software entirely from Your system. The Software may contain an automatic disabling mechanism that prevents its use after a certain period of time, so You should back up Your system and take other measures to prevent any loss of files or data. Without limiting the above, You may not use Evaluation Software to create an App.\n" +

                    "2. MAINTENANCE AND SUPPORT\n" +

                    "Xamarin has no obligation to provide support or maintenance for the Software. If Xamarin does provide any such support or maintenance and no separate agreement specifically applies to such support or maintenance, then the terms of this Agreement will govern the provision of such support or maintenance services (“Services“) and Xamarin may cease Services, in whole or part, at any time. For more information on Xamarin's current support offerings, see http://support.xamarin.com.\n" +

                    "3. OWNERSHIP\n" +

                    "No title to or ownership of the Software is transferred to You. Xamarin and/or its licensors retain all right, title and interest in and to all intellectual property rights in the Software and Services, including any adaptations or copies thereof. You acquire only a conditional license to use the Software.\n" +

                    "4. WARRANTY DISCLAIMER\n" +

                        "4.1. Software. THE SOFTWARE IS PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND.\n" +

                        "THE SOFTWARE IS NOT DESIGNED, MANUFACTURED OR INTENDED FOR USE OR DISTRIBUTION WITH ON-LINE CONTROL EQUIPMENT IN HAZARDOUS ENVIRONMENTS REQUIRING FAIL-SAFE PERFORMANCE, SUCH AS IN THE OPERATION OF NUCLEAR FACILITIES, AIRCRAFT NAVIGATION, COMMUNICATION, OR CONTROL SYSTEMS, DIRECT LIFE SUPPORT MACHINES, WEAPONS SYSTEMS, OR OTHER USES IN WHICH FAILURE OF THE SOFTWARE COULD LEAD DIRECTLY TO DEATH, PERSONAL INJURY, OR SEVERE PHYSICAL OR ENVIRONMENTAL DAMAGE.\n" +

                        "THE SOFTWARE IS ONLY COMPATIBLE WITH CERTAIN COMPUTERS, OPERATING SYSTEMS AND VERSIONS OF YOUR PRIMARY XAMARIN SOFTWARE. Call Xamarin or Your reseller for information about compatibility.\n" +

                    "4.2. Services. THE SERVICES (IF ANY) ARE PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND. As files may be altered or damaged in the course of Xamarin providing technical services, You agree to take appropriate measures to isolate and back up Your systems.\n" +

                    "4.3. Non-Xamarin Products. The Software may include or be bundled with hardware or other software programs or services licensed or sold by an entity other than Xamarin. XAMARIN DOES NOT WARRANT NON-XAMARIN PRODUCTS OR SERVICES. ANY SUCH PRODUCTS OR SERVICES ARE PROVIDED ON AN “AS IS” BASIS. WARRANTY SERVICE IF ANY FOR NON-XAMARIN PRODUCTS IS PROVIDED BY THE PRODUCT LICENSOR IN ACCORDANCE WITH THE APPLICABLE LICENSOR WARRANTY.\n" +

                    "4.4. General Disclaimer. EXCEPT AS OTHERWISE RESTRICTED BY LAW, XAMARIN DISCLAIMS AND EXCLUDES ANY AND ALL IMPLIED WARRANTIES, INCLUDING ANY WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, TITLE OR NON-INFRINGEMENT. XAMARIN MAKES NO WARRANTIES, REPRESENTATIONS OR PROMISES. XAMARIN DOES NOT WARRANT THAT THE SOFTWARE OR SERVICES WILL SATISFY YOUR REQUIREMENTS OR THAT THE OPERATION OF THE SOFTWARE OR SERVICES WILL BE UNINTERRUPTED. Some jurisdictions do not allow certain disclaimers and limitations of warranties, so portions of the above limitations may not apply to You. You may also have other rights which vary by state or jurisdiction.\n" +

                    "5. LIMITATION OF LIABILITY\n" +

                    "5.1. Consequential Losses. NEITHER XAMARIN NOR ANY OF ITS LICENSORS, SUBSIDIARIES, OR EMPLOYEES WILL IN ANY CASE BE LIABLE FOR ANY SPECIAL, INCIDENTAL, CONSEQUENTIAL, INDIRECT, TORT, ECONOMIC OR PUNITIVE DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES, INCLUDING LOSS OF PROFITS, BUSINESS OR DATA, EVEN IF ADVISED OF THE POSSIBILITY OF THOSE DAMAGES.\n" +

                    "5.2. Direct Damages. IN NO EVENT WILL XAMARIN'S AGGREGATE LIABILITY FOR DIRECT DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES (WHETHER IN ONE INSTANCE OR A SERIES OF INSTANCES) EXCEED FIFTY UNITED STATES DOLLARS ($50 (U.S.)).\n" +

                    "5.3. Exclusions. The above exclusions and limitations will not apply to claims relating to death or personal injury. In those jurisdictions that do not allow the exclusion or limitation of damages, Xamarin's liability shall be limited or excluded to the maximum extent allowed within those jurisdictions.\n" +

                    "6. GENERAL TERMS\n" +

                    "6.1. Term. This Agreement becomes effective on the date You legally acquire the Software and will automatically terminate on the earlier of the following: (i)Your breach any of the terms of this Agreement or (ii) the expiration or termination of Your Primary Xamarin License.\n" +

                    "6.2. Benchmark Testing. This benchmark testing restriction applies to You if You are a software developer or licensor or if You are performing testing on the Software at the direction of or on behalf of a software developer or licensor. You may not, without Xamarin's prior written consent not to be unreasonably withheld, publish or disclose to any third party the results of any benchmark test of the Software. If You are a licensor of products that are functionally similar to or compete with the Software (“Similar Products”), or are acting on behalf of such a licensor, and You publish or disclose benchmark information on the Software in violation of this restriction, then notwithstanding anything to the contrary in the Similar Product's end user license agreement, and in addition to any other remedies Xamarin may have, Xamarin shall have the right to perform benchmark testing on Similar Products and to disclose and publish that benchmark information and You hereby represent that You have authority to grant such right to Xamarin.\n" +

                    "6.3. Open Source. Nothing in this Agreement shall restrict, limit or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under any applicable open source licenses to any open source code contained in the Software.\n" +

                    "6.4. Assignment; Transfer. Neither this Agreement, nor any rights or obligations hereunder, may be transferred, assigned or delegated without the prior written approval of Xamarin. Any such transfer, assignment or delegation made in contravention of this paragraph shall be null and void.\n" +

                    "6.5. Law and Jurisdiction. This Agreement is and will be governed by and construed under the laws of the State of California, U.S., without giving effect to any conflicts of laws provision thereof or of any other jurisdiction that would produce a contrary result. Any action arising out of or relating to this Agreement may be brought before the courts of competent jurisdiction of the State of California, U.S., and You consent to the jurisdiction of such courts and waive any objections of improper venue or inconvenient forum. You consent to service of process by mail, nationally-recognized courier service, fax or email, to the contact information you provided to Xamarin at the time of your acquisition of the Software or thereafter.\n" +

                    "6.6. Entire Agreement. This Agreement sets forth the entire understanding and agreement between You and Xamarin and may be amended or modified only by a written agreement agreed to by You and an authorized representative of Xamarin. NO LICENSOR, DISTRIBUTOR, DEALER, RETAILER, RESELLER, SALES PERSON, OR EMPLOYEE IS AUTHORIZED TO MODIFY THIS AGREEMENT OR TO MAKE ANY REPRESENTATION OR PROMISE THAT IS DIFFERENT FROM, OR IN ADDITION TO, THE TERMS OF THIS AGREEMENT.\n" +

                    "6.7. Waiver. No waiver of any right under this Agreement will be effective unless in writing, signed by a duly authorized representative of the party to be bound. No waiver of any past or present right arising from any breach or failure to perform will be deemed to be a waiver of any future right arising under this Agreement.\n" +

                    "6.8. Severability. If any provision in this Agreement is invalid or unenforceable, that provision will be construed, limited, modified or, if necessary, severed, to the extent necessary, to eliminate its invalidity or unenforceability, and the other provisions of this Agreement will remain unaffected.\n" +

                    "6.9. Export Compliance. Any Software or technical information received under this Agreement (collectively, “Received Items”) may be subject to U.S. export controls and the trade laws of other countries. You agree to comply with all applicable export control regulations and to obtain any required licenses or classification to export, re-export or import Received Items. You may not use or otherwise export or re-export the Received Items except as authorized by U.S. law and the law of each jurisdiction that applies to Your activities. Without limiting the foregoing, You agree not to export or re-export any Received Items to (a) entities or persons on the then-current U.S. Treasury Department's list of Specially Designated Nationals, the then-current U.S. Department of Commerce Denied Person’s List or Entity List, or any other U.S. export exclusion list that is then applicable or (b) any embargoed or terrorist country as specified in the U.S. export laws. By installing, downloading or otherwise using the Received Items, You represent and warrant that You are not located in any such embargoed or terrorist country or on any such exclusion list. In addition, You agree not to use any Received Items for any purposes prohibited by United States law, including the development, design, manufacture or production of nuclear, missile, or chemical or biological weapons. Upon request, Xamarin will provide You specific information regarding applicable restrictions. However, Xamarin assumes no responsibility for Your failure to obtain any necessary export approvals.\n" +

                    "6.10. U.S. Government Restricted Rights. Use, duplication, or disclosure by the U.S. Government is subject to the restrictions in FAR 52.227-14 (June 1987) Alternate III (June 1987), FAR 52.227-19 (June 1987), or DFARS 252.227-7013 (b) (3) (Nov 1995), or applicable successor clauses. Contractor/Manufacturer is Xamarin Inc., 430 Pacific Avenue, San Francisco, CA 94133.\n" +

                    "6.11. Headings; Interpretation. Headings are provided for convenience only and will not be used to interpret the substance of this Agreement. The use of “include,” “includes,” or “including” herein will be read as if followed by the phrase “without limitation.”\n" +

                    "6.12. Trademarks. Nothing in this Agreement shall be construed as conferring any right to You to use any name, logo, or other trademark of Xamarin, its affiliates or licensors.\n" +

                    "6.13. Other. The application of the United Nations Convention of Contracts for the International Sale of Goods is expressly excluded.\n" +

                    "© 2016 Xamarin Inc. All Rights Reserved.\n" +

                    "Xamarin is a trademark of Xamarin Inc. in the United States and other countries.\n" +
                    "20160301\n" +

                    "Xamarin.Android.Support.v7.AppCompat (23.3.0)\n" +

                    "The MIT License (MIT)\n" +

                    "Copyright (c) .NET Foundation Contributors\n" +

                    "Permission is hereby granted, free of charge, to any person obtaining a copy of this software and associated documentation files (the \"Software\"), to deal in the Software without restriction, including without limitation the rights to use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of the Software, and to permit persons to whom the Software is furnished to do so, subject to the following conditions:\n" +

                    "The above copyright notice and this permission notice shall be included in all copies or substantial portions of the Software.\n" +

                    "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.\n" +

                    "Xamarin.Android.Support.v7.CardView (23.3.0)\n" +

                    "The MIT License (MIT)\n" +

                    "Copyright (c) .NET Foundation Contributors\n" +

                    "Permission is hereby granted, free of charge, to any person obtaining a copy of this software and associated documentation files (the \"Software\"), to deal in the Software without restriction, including without limitation the rights to use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of the Software, and to permit persons to whom the Software is furnished to do so, subject to the following conditions:\n" +

                    "The above copyright notice and this permission notice shall be included in all copies or substantial portions of the Software.\n" +

                    "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.\n" +

                    "Xamarin.Android.Support.v7.MediaRouter (23.3.0)\n" +

                    "Xamarin™ Software License Agreement\n" +

                    "PLEASE READ THIS AGREEMENT CAREFULLY. BY INSTALLING, DOWNLOADING OR OTHERWISE USING THE SOFTWARE (INCLUDING ITS COMPONENTS), YOU AGREE TO THE TERMS OF THIS AGREEMENT. IF YOU DO NOT AGREE WITH THESE TERMS, DO NOT DOWNLOAD, INSTALL OR USE THE SOFTWARE.\n" +

                    "YOU MUST HAVE A SEPARATE VALID XAMARIN SOFTWARE LICENSE AGREEMENT FOR XAMARIN.IOS OR XAMARIN.ANDROID (WHICH MUST BE AN INDIE, BUSINESS, OR ENTERPRISE LICENSE) IN ORDER TO USE THE SOFTWARE COVERED BY THIS AGREEMENT.\n" +

                    "1. RIGHTS AND LICENSES\n" +

                    "1.1. This Xamarin Software License Agreement (“Agreement”) is a legal agreement between You (an entity or a person) and Xamarin Inc. (“Xamarin”). The software product identified in the title of this Agreement, any media and accompanying documentation (collectively the “Software”) is protected by the copyright laws and treaties of the United States (“U.S.”) and other countries and is subject to the terms of this Agreement. Any update or support release to the Software that You may download or receive that is not accompanied by a license agreement expressly superseding this Agreement is Software and governed by this Agreement. If the Software is an update or support release, then You must have validly licensed the version and quantity of the Software being updated or supported in order to install or use the update or support release. If Software You download or receive hereunder is an update or support release for a prior version of the software product identified in the title of this Agreement You had that was subject to the terms of a prior Xamarin software license agreement that differs from this Agreement and may apply to such Software You download or receive hereunder, then this Agreement supersedes such prior license agreement but only with respect to such Software downloaded or received hereunder.\n" +

                    "You may only use the Software, as expressly permitted herein, in conjunction with Your Primary Xamarin Software. As used herein, “Your Primary Xamarin Software” means Xamarin.iOS software or Xamarin.Android software that is both (a) covered by a separate valid Xamarin software license agreement under which You are the licensee (Your “Primary Xamarin License”) and (b) for which You have acquired an Indie license, Business license, or Enterprise license under Your Primary Xamarin License.\n" +

                    "" +
                    "1.2. Components; Other License Terms. The Software may be comprised of numerous components that may be accompanied by separate license terms. In that case, the Software is a collective work of Xamarin; although Xamarin may not own the copyright to every component of the Software, Xamarin owns the collective work copyright for the Software.\n" +

                    "Some of the components may be open source packages, developed independently, and accompanied by separate license terms. Your license rights with respect to any individual components accompanied by separate license terms are defined by those terms; nothing in this agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                    "1.3. Instances. \"Instance\" means the initial copy of the Software necessary for use of the Software in conjunction with Your use of Your Primary Xamarin Software under Your Primary Xamarin License, and each additional copy (or partial copy) of the Software stored or loaded in memory or virtual memory. Each Instance of the Software (excluding the Redistributables) must be associated with an Indie Instance license, Business Instance license or Enterprise Instance license of Your Primary Xamarin Software (as “Indie Instance”, “Business Instance”, and “Enterprise Instance” are used in Your Primary Xamarin License) you have acquired, and may only be used by the individual that is permitted to use such Indie Instance, Business Instance, or Enterprise Instance under Your Primary Xamarin License.\n" +

                    "1.4. Software License Grant. Subject to the terms and conditions of this Agreement, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to internally use the Software, during the term of this Agreement, solely in conjunction with Your Primary Xamarin Software to develop software applications as permitted in Your Primary Xamarin License (these applications may be referred to as “Apps” herein). Subject to Section 6.1 below , You may use the Software to build a Windows Phone OS version of Your App developed with Your Primary Xamarin Software ('Windows App\"), provided that such use is in strict compliance with the terms and conditions of this Agreement and all the terms and conditions applicable to Your Primary Xamarin Software licensed under Your Primary Xamarin License.\n" +

                    "1.5. Redistributables License Grant. Subject to (a) the terms and conditions of this Agreement and (b) the terms and conditions of Your Primary Xamarin License that restrict or limit Your reproduction and distribution of Primary Redistributables (as defined below) (which terms and conditions, for clarity, will vary depending on whether you have an Indie, Business, or Enterprise license thereunder), which terms and conditions are hereby incorporated into this Agreement by reference and shall apply to Redistributables herein as if they were Primary Redistributables, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to reproduce and distribute the Redistributables (as defined below), during the term of this Agreement, in binary code form only and solely in combination with or in support of Your associated App You developed under Your Primary Xamarin License using the Software in conjunction with Your Primary Xamarin Software. In the course of Your using the Software in conjunction with Your Primary Xamarin Software, Your Primary Xamarin Software will provide You versions of the following files for Your distribution in combination with or in support of Your associated App: files included in subdirectories of the root “lib” directory of the Software with filenames ending in “.dll”, (each a “Redistributable” and together, the “Redistributables”). For clarity, the version of each Redistributable that is provided to You for distribution as described above may differ from the version of such file that is present with or in the Software generally or that is provided for distribution with other Apps, and so only the version provided by Your Primary Xamarin Software expressly for distribution with Your associated App as described above will be a “Redistributable” hereunder. For clarity, the Redistributables are included in the term “Software” hereunder.\n" +

                    "1.6. Other License Terms and Restrictions.\n" +

                    "The Software is protected by the copyright laws and treaties of the United States (\"U.S.\") and other countries and is subject to the terms of this Agreement. The Software is licensed to You, not sold.\n" +

                    "The Software may be bundled with other software programs (\"Bundled Programs\"). Your license rights with respect to Bundled Programs accompanied by separate license terms are defined by those terms; nothing in this Agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                    "Xamarin reserves all rights not expressly granted to You. You may not: (1) reverse engineer, decompile, or disassemble any Software provided that to the extent the foregoing prohibitions are expressly prohibited by applicable statutory law, Xamarin shall retain the maximum protection available against reverse engineering, decompiling, or disassembly under applicable law; (2) assign, sublicense, distribute (except as expressly permitted in Section 1.5 for Redistributables), or otherwise transfer any Software to any third party (without limitation, this prohibits You from (a) bundling any Software (including any Xamarin tools, libraries, or runtime) into a competing platform and (b) distributing Xamarin tools, libraries, or runtimes as library, source project, or other unfinished work (i.e., distribution is only permitted for Redistributables and as completely built App that is compiled, signed, and ready for distribution in accordance with Your Primary Xamarin License)); (3) reproduce any Software (except as expressly permitted in Section 1.5 for Redistributables); (4) create derivative works of, modify, adapt or translate any Software; (5) use any Software to provide services for any third party; (6) lease, rent, loan, share or otherwise use, or permit use of, any Software by or for any third party; (7) use, or permit use of, a single Instance by or for more than one individual; (8) remove any proprietary notices on or in any Software; (9) use any Software in a manner not in accordance with its documentation; or (10) use any Software in an illegal or fraudulent manner.\n" +

                    "1.7. Evaluation Software. If the Software is an evaluation version or is provided to You for evaluation purposes, then Your license to use the Software is limited solely to internal evaluation purposes and in accordance with the terms of the evaluation offering under which You received the Software, including any limited evaluation period that may apply (which may also be indicated within the Software). Upon expiration of the evaluation period, You must discontinue use of the Software, return to an original state any actions performed by the Software, and delete the Software entirely from Your system. The Software may contain an automatic disabling mechanism that prevents its use after a certain period of time, so You should back up Your system and take other measures to prevent any loss of files or data. Without limiting the above, You may not use Evaluation Software to create an App.\n" +

                    "2. MAINTENANCE AND SUPPORT\n" +

                    "Xamarin has no obligation to provide support or maintenance for the Software. If Xamarin does provide any such support or maintenance and no separate agreement specifically applies to such support or maintenance, then the terms of this Agreement will govern the provision of such support or maintenance services (“Services“) and Xamarin may cease Services, in whole or part, at any time. For more information on Xamarin's current support offerings, see http://support.xamarin.com.\n" +

                    "3. OWNERSHIP\n" +

                    "No title to or ownership of the Software is transferred to You. Xamarin and/or its licensors retain all right, title and interest in and to all intellectual property rights in the Software and Services, including any adaptations or copies thereof. You acquire only a conditional license to use the Software.\n" +

                    "4. WARRANTY DISCLAIMER\n" +

                        "4.1. Software. THE SOFTWARE IS PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND.\n" +

                        "THE SOFTWARE IS NOT DESIGNED, MANUFACTURED OR INTENDED FOR USE OR DISTRIBUTION WITH ON-LINE CONTROL EQUIPMENT IN HAZARDOUS ENVIRONMENTS REQUIRING FAIL-SAFE PERFORMANCE, SUCH AS IN THE OPERATION OF NUCLEAR FACILITIES, AIRCRAFT NAVIGATION, COMMUNICATION, OR CONTROL SYSTEMS, DIRECT LIFE SUPPORT MACHINES, WEAPONS SYSTEMS, OR OTHER USES IN WHICH FAILURE OF THE SOFTWARE COULD LEAD DIRECTLY TO DEATH, PERSONAL INJURY, OR SEVERE PHYSICAL OR ENVIRONMENTAL DAMAGE.\n" +

                        "THE SOFTWARE IS ONLY COMPATIBLE WITH CERTAIN COMPUTERS, OPERATING SYSTEMS AND VERSIONS OF YOUR PRIMARY XAMARIN SOFTWARE. Call Xamarin or Your reseller for information about compatibility.\n" +

                    "4.2. Services. THE SERVICES (IF ANY) ARE PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND. As files may be altered or damaged in the course of Xamarin providing technical services, You agree to take appropriate measures to isolate and back up Your systems.\n" +

                    "4.3. Non-Xamarin Products. The Software may include or be bundled with hardware or other software programs or services licensed or sold by an entity other than Xamarin. XAMARIN DOES NOT WARRANT NON-XAMARIN PRODUCTS OR SERVICES. ANY SUCH PRODUCTS OR SERVICES ARE PROVIDED ON AN “AS IS” BASIS. WARRANTY SERVICE IF ANY FOR NON-XAMARIN PRODUCTS IS PROVIDED BY THE PRODUCT LICENSOR IN ACCORDANCE WITH THE APPLICABLE LICENSOR WARRANTY.\n" +

                    "4.4. General Disclaimer. EXCEPT AS OTHERWISE RESTRICTED BY LAW, XAMARIN DISCLAIMS AND EXCLUDES ANY AND ALL IMPLIED WARRANTIES, INCLUDING ANY WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, TITLE OR NON-INFRINGEMENT. XAMARIN MAKES NO WARRANTIES, REPRESENTATIONS OR PROMISES. XAMARIN DOES NOT WARRANT THAT THE SOFTWARE OR SERVICES WILL SATISFY YOUR REQUIREMENTS OR THAT THE OPERATION OF THE SOFTWARE OR SERVICES WILL BE UNINTERRUPTED. Some jurisdictions do not allow certain disclaimers and limitations of warranties, so portions of the above limitations may not apply to You. You may also have other rights which vary by state or jurisdiction.\n" +

                    "5. LIMITATION OF LIABILITY\n" +

                    "5.1. Consequential Losses. NEITHER XAMARIN NOR ANY OF ITS LICENSORS, SUBSIDIARIES, OR EMPLOYEES WILL IN ANY CASE BE LIABLE FOR ANY SPECIAL, INCIDENTAL, CONSEQUENTIAL, INDIRECT, TORT, ECONOMIC OR PUNITIVE DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES, INCLUDING LOSS OF PROFITS, BUSINESS OR DATA, EVEN IF ADVISED OF THE POSSIBILITY OF THOSE DAMAGES.\n" +

                    "5.2. Direct Damages. IN NO EVENT WILL XAMARIN'S AGGREGATE LIABILITY FOR DIRECT DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES (WHETHER IN ONE INSTANCE OR A SERIES OF INSTANCES) EXCEED FIFTY UNITED STATES DOLLARS ($50 (U.S.)).\n" +

                    "5.3. Exclusions. The above exclusions and limitations will not apply to claims relating to death or personal injury. In those jurisdictions that do not allow the exclusion or limitation of damages, Xamarin's liability shall be limited or excluded to the maximum extent allowed within those jurisdictions.\n" +

                    "6. GENERAL TERMS\n" +

                    "6.1. Term. This Agreement becomes effective on the date You legally acquire the Software and will automatically terminate on the earlier of the following: (i)Your breach any of the terms of this Agreement or (ii) the expiration or termination of Your Primary Xamarin License.\n" +

                    "6.2. Benchmark Testing. This benchmark testing restriction applies to You if You are a software developer or licensor or if You are performing testing on the Software at the direction of or on behalf of a software developer or licensor. You may not, without Xamarin's prior written consent not to be unreasonably withheld, publish or disclose to any third party the results of any benchmark test of the Software. If You are a licensor of products that are functionally similar to or compete with the Software (“Similar Products”), or are acting on behalf of such a licensor, and You publish or disclose benchmark information on the Software in violation of this restriction, then notwithstanding anything to the contrary in the Similar Product's end user license agreement, and in addition to any other remedies Xamarin may have, Xamarin shall have the right to perform benchmark testing on Similar Products and to disclose and publish that benchmark information and You hereby represent that You have authority to grant such right to Xamarin.\n" +

                    "6.3. Open Source. Nothing in this Agreement shall restrict, limit or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under any applicable open source licenses to any open source code contained in the Software.\n" +

                    "6.4. Assignment; Transfer. Neither this Agreement, nor any rights or obligations hereunder, may be transferred, assigned or delegated without the prior written approval of Xamarin. Any such transfer, assignment or delegation made in contravention of this paragraph shall be null and void.\n" +

                    "6.5. Law and Jurisdiction. This Agreement is and will be governed by and construed under the laws of the State of California, U.S., without giving effect to any conflicts of laws provision thereof or of any other jurisdiction that would produce a contrary result. Any action arising out of or relating to this Agreement may be brought before the courts of competent jurisdiction of the State of California, U.S., and You consent to the jurisdiction of such courts and waive any objections of improper venue or inconvenient forum. You consent to service of process by mail, nationally-recognized courier service, fax or email, to the contact information you provided to Xamarin at the time of your acquisition of the Software or thereafter.\n" +

                    "6.6. Entire Agreement. This Agreement sets forth the entire understanding and agreement between You and Xamarin and may be amended or modified only by a written agreement agreed to by You and an authorized representative of Xamarin. NO LICENSOR, DISTRIBUTOR, DEALER, RETAILER, RESELLER, SALES PERSON, OR EMPLOYEE IS AUTHORIZED TO MODIFY THIS AGREEMENT OR TO MAKE ANY REPRESENTATION OR PROMISE THAT IS DIFFERENT FROM, OR IN ADDITION TO, THE TERMS OF THIS AGREEMENT.\n" +

                    "6.7. Waiver. No waiver of any right under this Agreement will be effective unless in writing, signed by a duly authorized representative of the party to be bound. No waiver of any past or present right arising from any breach or failure to perform will be deemed to be a waiver of any future right arising under this Agreement.\n" +

                    "6.8. Severability. If any provision in this Agreement is invalid or unenforceable, that provision will be construed, limited, modified or, if necessary, severed, to the extent necessary, to eliminate its invalidity or unenforceability, and the other provisions of this Agreement will remain unaffected.\n" +

                    "6.9. Export Compliance. Any Software or technical information received under this Agreement (collectively, “Received Items”) may be subject to U.S. export controls and the trade laws of other countries. You agree to comply with all applicable export control regulations and to obtain any required licenses or classification to export, re-export or import Received Items. You may not use or otherwise export or re-export the Received Items except as authorized by U.S. law and the law of each jurisdiction that applies to Your activities. Without limiting the foregoing, You agree not to export or re-export any Received Items to (a) entities or persons on the then-current U.S. Treasury Department's list of Specially Designated Nationals, the then-current U.S. Department of Commerce Denied Person’s List or Entity List, or any other U.S. export exclusion list that is then applicable or (b) any embargoed or terrorist country as specified in the U.S. export laws. By installing, downloading or otherwise using the Received Items, You represent and warrant that You are not located in any such embargoed or terrorist country or on any such exclusion list. In addition, You agree not to use any Received Items for any purposes prohibited by United States law, including the development, design, manufacture or production of nuclear, missile, or chemical or biological weapons. Upon request, Xamarin will provide You specific information regarding applicable restrictions. However, Xamarin assumes no responsibility for Your failure to obtain any necessary export approvals.\n" +

                    "6.10. U.S. Government Restricted Rights. Use, duplication, or disclosure by the U.S. Government is subject to the restrictions in FAR 52.227-14 (June 1987) Alternate III (June 1987), FAR 52.227-19 (June 1987), or DFARS 252.227-7013 (b) (3) (Nov 1995), or applicable successor clauses. Contractor/Manufacturer is Xamarin Inc., 430 Pacific Avenue, San Francisco, CA 94133.\n" +

                    "6.11. Headings; Interpretation. Headings are provided for convenience only and will not be used to interpret the substance of this Agreement. The use of “include,” “includes,” or “including” herein will be read as if followed by the phrase “without limitation.”\n" +

                    "6.12. Trademarks. Nothing in this Agreement shall be construed as conferring any right to You to use any name, logo, or other trademark of Xamarin, its affiliates or licensors.\n" +

                    "6.13. Other. The application of the United Nations Convention of Contracts for the International Sale of Goods is expressly excluded.\n" +

                    "© 2016 Xamarin Inc. All Rights Reserved.\n" +

                    "Xamarin is a trademark of Xamarin Inc. in the United States and other countries.\n" +
                    "20160301\n" +

                    "Xamarin.Android.Support.v7.RecyclerView (23.3.0)\n" +

                    "The MIT License (MIT)\n" +

                    "Copyright (c) .NET Foundation Contributors\n" +

                    "Permission is hereby granted, free of charge, to any person obtaining a copy of this software and associated documentation files (the \"Software\"), to deal in the Software without restriction, including without limitation the rights to use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of the Software, and to permit persons to whom the Software is furnished to do so, subject to the following conditions:\n" +

                    "The above copyright notice and this permission notice shall be included in all copies or substantial portions of the Software.\n" +

                    "THE SOFTWARE IS PROVIDED \"AS IS\" WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.\n" +
                    "20160427\n" +

                    "Xamarin.Android.Support.Vector.Drawable (23.3.0)\n" +

                    "Xamarin™ Software License Agreement\n" +

                    "PLEASE READ THIS AGREEMENT CAREFULLY. BY INSTALLING, DOWNLOADING OR OTHERWISE USING THE SOFTWARE (INCLUDING ITS COMPONENTS), YOU AGREE TO THE TERMS OF THIS AGREEMENT. IF YOU DO NOT AGREE WITH THESE TERMS, DO NOT DOWNLOAD, INSTALL OR USE THE SOFTWARE.\n" +

                    "YOU MUST HAVE A SEPARATE VALID XAMARIN SOFTWARE LICENSE AGREEMENT FOR XAMARIN.IOS OR XAMARIN.ANDROID (WHICH MUST BE AN INDIE, BUSINESS, OR ENTERPRISE LICENSE) IN ORDER TO USE THE SOFTWARE COVERED BY THIS AGREEMENT.\n" +

                    "1. RIGHTS AND LICENSES\n" +

                    "1.1. This Xamarin Software License Agreement (“Agreement”) is a legal agreement between You (an entity or a person) and Xamarin Inc. (“Xamarin”). The software product identified in the title of this Agreement, any media and accompanying documentation (collectively the “Software”) is protected by the copyright laws and treaties of the United States (“U.S.”) and other countries and is subject to the terms of this Agreement. Any update or support release to the Software that You may download or receive that is not accompanied by a license agreement expressly superseding this Agreement is Software and governed by this Agreement. If the Software is an update or support release, then You must have validly licensed the version and quantity of the Software being updated or supported in order to install or use the update or support release. If Software You download or receive hereunder is an update or support release for a prior version of the software product identified in the title of this Agreement You had that was subject to the terms of a prior Xamarin software license agreement that differs from this Agreement and may apply to such Software You download or receive hereunder, then this Agreement supersedes such prior license agreement but only with respect to such Software downloaded or received hereunder.\n" +

                    "You may only use the Software, as expressly permitted herein, in conjunction with Your Primary Xamarin Software. As used herein, “Your Primary Xamarin Software” means Xamarin.iOS software or Xamarin.Android software that is both (a) covered by a separate valid Xamarin software license agreement under which You are the licensee (Your “Primary Xamarin License”) and (b) for which You have acquired an Indie license, Business license, or Enterprise license under Your Primary Xamarin License.\n" +

                    "" +
                    "1.2. Components; Other License Terms. The Software may be comprised of numerous components that may be accompanied by separate license terms. In that case, the Software is a collective work of Xamarin; although Xamarin may not own the copyright to every component of the Software, Xamarin owns the collective work copyright for the Software.\n" +

                    "Some of the components may be open source packages, developed independently, and accompanied by separate license terms. Your license rights with respect to any individual components accompanied by separate license terms are defined by those terms; nothing in this agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                    "1.3. Instances. \"Instance\" means the initial copy of the Software necessary for use of the Software in conjunction with Your use of Your Primary Xamarin Software under Your Primary Xamarin License, and each additional copy (or partial copy) of the Software stored or loaded in memory or virtual memory. Each Instance of the Software (excluding the Redistributables) must be associated with an Indie Instance license, Business Instance license or Enterprise Instance license of Your Primary Xamarin Software (as “Indie Instance”, “Business Instance”, and “Enterprise Instance” are used in Your Primary Xamarin License) you have acquired, and may only be used by the individual that is permitted to use such Indie Instance, Business Instance, or Enterprise Instance under Your Primary Xamarin License.\n" +

                    "1.4. Software License Grant. Subject to the terms and conditions of this Agreement, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to internally use the Software, during the term of this Agreement, solely in conjunction with Your Primary Xamarin Software to develop software applications as permitted in Your Primary Xamarin License (these applications may be referred to as “Apps” herein). Subject to Section 6.1 below , You may use the Software to build a Windows Phone OS version of Your App developed with Your Primary Xamarin Software ('Windows App\"), provided that such use is in strict compliance with the terms and conditions of this Agreement and all the terms and conditions applicable to Your Primary Xamarin Software licensed under Your Primary Xamarin License.\n" +

                    "1.5. Redistributables License Grant. Subject to (a) the terms and conditions of this Agreement and (b) the terms and conditions of Your Primary Xamarin License that restrict or limit Your reproduction and distribution of Primary Redistributables (as defined below) (which terms and conditions, for clarity, will vary depending on whether you have an Indie, Business, or Enterprise license thereunder), which terms and conditions are hereby incorporated into this Agreement by reference and shall apply to Redistributables herein as if they were Primary Redistributables, Xamarin hereby grants to You a world-wide, nonexclusive, non-transferable license to reproduce and distribute the Redistributables (as defined below), during the term of this Agreement, in binary code form only and solely in combination with or in support of Your associated App You developed under Your Primary Xamarin License using the Software in conjunction with Your Primary Xamarin Software. In the course of Your using the Software in conjunction with Your Primary Xamarin Software, Your Primary Xamarin Software will provide You versions of the following files for Your distribution in combination with or in support of Your associated App: files included in subdirectories of the root “lib” directory of the Software with filenames ending in “.dll”, (each a “Redistributable” and together, the “Redistributables”). For clarity, the version of each Redistributable that is provided to You for distribution as described above may differ from the version of such file that is present with or in the Software generally or that is provided for distribution with other Apps, and so only the version provided by Your Primary Xamarin Software expressly for distribution with Your associated App as described above will be a “Redistributable” hereunder. For clarity, the Redistributables are included in the term “Software” hereunder.\n" +

                    "1.6. Other License Terms and Restrictions.\n" +

                    "The Software is protected by the copyright laws and treaties of the United States (\"U.S.\") and other countries and is subject to the terms of this Agreement. The Software is licensed to You, not sold.\n" +

                    "The Software may be bundled with other software programs (\"Bundled Programs\"). Your license rights with respect to Bundled Programs accompanied by separate license terms are defined by those terms; nothing in this Agreement shall restrict, limit, or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under such license terms.\n" +

                    "Xamarin reserves all rights not expressly granted to You. You may not: (1) reverse engineer, decompile, or disassemble any Software provided that to the extent the foregoing prohibitions are expressly prohibited by applicable statutory law, Xamarin shall retain the maximum protection available against reverse engineering, decompiling, or disassembly under applicable law; (2) assign, sublicense, distribute (except as expressly permitted in Section 1.5 for Redistributables), or otherwise transfer any Software to any third party (without limitation, this prohibits You from (a) bundling any Software (including any Xamarin tools, libraries, or runtime) into a competing platform and (b) distributing Xamarin tools, libraries, or runtimes as library, source project, or other unfinished work (i.e., distribution is only permitted for Redistributables and as completely built App that is compiled, signed, and ready for distribution in accordance with Your Primary Xamarin License)); (3) reproduce any Software (except as expressly permitted in Section 1.5 for Redistributables); (4) create derivative works of, modify, adapt or translate any Software; (5) use any Software to provide services for any third party; (6) lease, rent, loan, share or otherwise use, or permit use of, any Software by or for any third party; (7) use, or permit use of, a single Instance by or for more than one individual; (8) remove any proprietary notices on or in any Software; (9) use any Software in a manner not in accordance with its documentation; or (10) use any Software in an illegal or fraudulent manner.\n" +

                    "1.7. Evaluation Software. If the Software is an evaluation version or is provided to You for evaluation purposes, then Your license to use the Software is limited solely to internal evaluation purposes and in accordance with the terms of the evaluation offering under which You received the Software, including any limited evaluation period that may apply (which may also be indicated within the Software). Upon expiration of the evaluation period, You must discontinue use of the Software, return to an original state any actions performed by the Software, and delete the Software entirely from Your system. The Software may contain an automatic disabling mechanism that prevents its use after a certain period of time, so You should back up Your system and take other measures to prevent any loss of files or data. Without limiting the above, You may not use Evaluation Software to create an App.\n" +

                    "2. MAINTENANCE AND SUPPORT\n" +

                    "Xamarin has no obligation to provide support or maintenance for the Software. If Xamarin does provide any such support or maintenance and no separate agreement specifically applies to such support or maintenance, then the terms of this Agreement will govern the provision of such support or maintenance services (“Services“) and Xamarin may cease Services, in whole or part, at any time. For more information on Xamarin's current support offerings, see http://support.xamarin.com.\n" +

                    "3. OWNERSHIP\n" +

                    "No title to or ownership of the Software is transferred to You. Xamarin and/or its licensors retain all right, title and interest in and to all intellectual property rights in the Software and Services, including any adaptations or copies thereof. You acquire only a conditional license to use the Software.\n" +

                    "4. WARRANTY DISCLAIMER\n" +

                        "4.1. Software. THE SOFTWARE IS PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND.\n" +

                        "THE SOFTWARE IS NOT DESIGNED, MANUFACTURED OR INTENDED FOR USE OR DISTRIBUTION WITH ON-LINE CONTROL EQUIPMENT IN HAZARDOUS ENVIRONMENTS REQUIRING FAIL-SAFE PERFORMANCE, SUCH AS IN THE OPERATION OF NUCLEAR FACILITIES, AIRCRAFT NAVIGATION, COMMUNICATION, OR CONTROL SYSTEMS, DIRECT LIFE SUPPORT MACHINES, WEAPONS SYSTEMS, OR OTHER USES IN WHICH FAILURE OF THE SOFTWARE COULD LEAD DIRECTLY TO DEATH, PERSONAL INJURY, OR SEVERE PHYSICAL OR ENVIRONMENTAL DAMAGE.\n" +

                        "THE SOFTWARE IS ONLY COMPATIBLE WITH CERTAIN COMPUTERS, OPERATING SYSTEMS AND VERSIONS OF YOUR PRIMARY XAMARIN SOFTWARE. Call Xamarin or Your reseller for information about compatibility.\n" +

                    "4.2. Services. THE SERVICES (IF ANY) ARE PROVIDED “AS IS” WITHOUT ANY WARRANTIES OF ANY KIND. As files may be altered or damaged in the course of Xamarin providing technical services, You agree to take appropriate measures to isolate and back up Your systems.\n" +

                    "4.3. Non-Xamarin Products. The Software may include or be bundled with hardware or other software programs or services licensed or sold by an entity other than Xamarin. XAMARIN DOES NOT WARRANT NON-XAMARIN PRODUCTS OR SERVICES. ANY SUCH PRODUCTS OR SERVICES ARE PROVIDED ON AN “AS IS” BASIS. WARRANTY SERVICE IF ANY FOR NON-XAMARIN PRODUCTS IS PROVIDED BY THE PRODUCT LICENSOR IN ACCORDANCE WITH THE APPLICABLE LICENSOR WARRANTY.\n" +

                    "4.4. General Disclaimer. EXCEPT AS OTHERWISE RESTRICTED BY LAW, XAMARIN DISCLAIMS AND EXCLUDES ANY AND ALL IMPLIED WARRANTIES, INCLUDING ANY WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE, TITLE OR NON-INFRINGEMENT. XAMARIN MAKES NO WARRANTIES, REPRESENTATIONS OR PROMISES. XAMARIN DOES NOT WARRANT THAT THE SOFTWARE OR SERVICES WILL SATISFY YOUR REQUIREMENTS OR THAT THE OPERATION OF THE SOFTWARE OR SERVICES WILL BE UNINTERRUPTED. Some jurisdictions do not allow certain disclaimers and limitations of warranties, so portions of the above limitations may not apply to You. You may also have other rights which vary by state or jurisdiction.\n" +

                    "5. LIMITATION OF LIABILITY\n" +

                    "5.1. Consequential Losses. NEITHER XAMARIN NOR ANY OF ITS LICENSORS, SUBSIDIARIES, OR EMPLOYEES WILL IN ANY CASE BE LIABLE FOR ANY SPECIAL, INCIDENTAL, CONSEQUENTIAL, INDIRECT, TORT, ECONOMIC OR PUNITIVE DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES, INCLUDING LOSS OF PROFITS, BUSINESS OR DATA, EVEN IF ADVISED OF THE POSSIBILITY OF THOSE DAMAGES.\n" +

                    "5.2. Direct Damages. IN NO EVENT WILL XAMARIN'S AGGREGATE LIABILITY FOR DIRECT DAMAGES ARISING OUT OF OR RELATING TO THIS AGREEMENT OR THE USE OF OR INABILITY TO USE THE SOFTWARE OR SERVICES (WHETHER IN ONE INSTANCE OR A SERIES OF INSTANCES) EXCEED FIFTY UNITED STATES DOLLARS ($50 (U.S.)).\n" +

                    "5.3. Exclusions. The above exclusions and limitations will not apply to claims relating to death or personal injury. In those jurisdictions that do not allow the exclusion or limitation of damages, Xamarin's liability shall be limited or excluded to the maximum extent allowed within those jurisdictions.\n" +

                    "6. GENERAL TERMS\n" +

                    "6.1. Term. This Agreement becomes effective on the date You legally acquire the Software and will automatically terminate on the earlier of the following: (i)Your breach any of the terms of this Agreement or (ii) the expiration or termination of Your Primary Xamarin License.\n" +

                    "6.2. Benchmark Testing. This benchmark testing restriction applies to You if You are a software developer or licensor or if You are performing testing on the Software at the direction of or on behalf of a software developer or licensor. You may not, without Xamarin's prior written consent not to be unreasonably withheld, publish or disclose to any third party the results of any benchmark test of the Software. If You are a licensor of products that are functionally similar to or compete with the Software (“Similar Products”), or are acting on behalf of such a licensor, and You publish or disclose benchmark information on the Software in violation of this restriction, then notwithstanding anything to the contrary in the Similar Product's end user license agreement, and in addition to any other remedies Xamarin may have, Xamarin shall have the right to perform benchmark testing on Similar Products and to disclose and publish that benchmark information and You hereby represent that You have authority to grant such right to Xamarin.\n" +

                    "6.3. Open Source. Nothing in this Agreement shall restrict, limit or otherwise affect any rights or obligations You may have, or conditions to which You may be subject, under any applicable open source licenses to any open source code contained in the Software.\n" +

                    "6.4. Assignment; Transfer. Neither this Agreement, nor any rights or obligations hereunder, may be transferred, assigned or delegated without the prior written approval of Xamarin. Any such transfer, assignment or delegation made in contravention of this paragraph shall be null and void.\n" +

                    "6.5. Law and Jurisdiction. This Agreement is and will be governed by and construed under the laws of the State of California, U.S., without giving effect to any conflicts of laws provision thereof or of any other jurisdiction that would produce a contrary result. Any action arising out of or relating to this Agreement may be brought before the courts of competent jurisdiction of the State of California, U.S., and You consent to the jurisdiction of such courts and waive any objections of improper venue or inconvenient forum. You consent to service of process by mail, nationally-recognized courier service, fax or email, to the contact information you provided to Xamarin at the time of your acquisition of the Software or thereafter.\n" +

                    "6.6. Entire Agreement. This Agreement sets forth the entire understanding and agreement between You and Xamarin and may be amended or modified only by a written agreement agreed to by You and an authorized representative of Xamarin. NO LICENSOR, DISTRIBUTOR, DEALER, RETAILER, RESELLER, SALES PERSON, OR EMPLOYEE IS AUTHORIZED TO MODIFY THIS AGREEMENT OR TO MAKE ANY REPRESENTATION OR PROMISE THAT IS DIFFERENT FROM, OR IN ADDITION TO, THE TERMS OF THIS AGREEMENT.\n" +

                    "6.7. Waiver. No waiver of any right under this Agreement will be effective unless in writing, signed by a duly authorized representative of the party to be bound. No waiver of any past or present right arising from any breach or failure to perform will be deemed to be a waiver of any future right arising under this Agreement.\n" +

                    "6.8. Severability. If any provision in this Agreement is invalid or unenforceable, that provision will be construed, limited, modified or, if necessary, severed, to the extent necessary, to eliminate its invalidity or unenforceability, and the other provisions of this Agreement will remain unaffected.\n" +

                    "6.9. Export Compliance. Any Software or technical information received under this Agreement (collectively, “Received Items”) may be subject to U.S. export controls and the trade laws of other countries. You agree to comply with all applicable export control regulations and to obtain any required licenses or classification to export, re-export or import Received Items. You may not use or otherwise export or re-export the Received Items except as authorized by U.S. law and the law of each jurisdiction that applies to Your activities. Without limiting the foregoing, You agree not to export or re-export any Received Items to (a) entities or persons on the then-current U.S. Treasury Department's list of Specially Designated Nationals, the then-current U.S. Department of Commerce Denied Person’s List or Entity List, or any other U.S. export exclusion list that is then applicable or (b) any embargoed or terrorist country as specified in the U.S. export laws. By installing, downloading or otherwise using the Received Items, You represent and warrant that You are not located in any such embargoed or terrorist country or on any such exclusion list. In addition, You agree not to use any Received Items for any purposes prohibited by United States law, including the development, design, manufacture or production of nuclear, missile, or chemical or biological weapons. Upon request, Xamarin will provide You specific information regarding applicable restrictions. However, Xamarin assumes no responsibility for Your failure to obtain any necessary export approvals.\n" +

                    "6.10. U.S. Government Restricted Rights. Use, duplication, or disclosure by the U.S. Government is subject to the restrictions in FAR 52.227-14 (June 1987) Alternate III (June 1987), FAR 52.227-19 (June 1987), or DFARS 252.227-7013 (b) (3) (Nov 1995), or applicable successor clauses. Contractor/Manufacturer is Xamarin Inc., 430 Pacific Avenue, San Francisco, CA 94133.\n" +

                    "6.11. Headings; Interpretation. Headings are provided for convenience only and will not be used to interpret the substance of this Agreement. The use of “include,” “includes,” or “including” herein will be read as if followed by the phrase “without limitation.”\n" +

                    "6.12. Trademarks. Nothing in this Agreement shall be construed as conferring any right to You to use any name, logo, or other trademark of Xamarin, its affiliates or licensors.\n" +

                    "6.13. Other. The application of the United Nations Convention of Contracts for the International Sale of Goods is expressly excluded.\n" +

                    "© 2016 Xamarin Inc. All Rights Reserved.\n" +

                    "Xamarin is a trademark of Xamarin Inc. in the United States and other countries.\n" +
                    "20160301";
    }
}
