// Stand-in for the maker's workshop web service (the WCF Service.svc: SOAP 1.1 over HTTPS,
// BasicHttpsBinding with TransportWithMessageCredential and a UserName credential) and for the
// insole configurator's image site, neither of which AlleVo can reach. Written for AlleVo; it holds
// no code of the real service. It answers the 13 operations of AlleVo.Telderex7WebService.IService
// (src/Telderex7WebService/Reference.cs) and serves the configurator's pictures over HTTP. Every
// answer is computed from catalogue.json and the files in files/ (see README.md).
// It also stands in for the workshop account service (MonAtelierTorravexAddress), which grants
// access to ordering: that one refuses every account.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace WorkshopService
{
    public static class Program
    {
        static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace T = "http://tempuri.org/";
        static readonly XNamespace A = "http://schemas.datacontract.org/2004/07/";
        static readonly XNamespace Arr = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        static readonly XNamespace Sys = "http://schemas.datacontract.org/2004/07/System";  // items of a decimal?[]
        static readonly XNamespace I = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace O = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        static readonly XNamespace U = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        const string ActionPrefix = "http://tempuri.org/IService/";

        static Catalogue cat;
        static string filesDir;
        static string imageSite;
        static ILogger log;

        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls("https://127.0.0.1:5443", "http://127.0.0.1:5080");
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();
            log = app.Logger;

            filesDir = Path.Combine(AppContext.BaseDirectory, "files");
            cat = JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "catalogue.json")),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

            app.MapGet("/", () => "AlleVo workshop service stand-in: SOAP at /Service.svc, pictures under /Materiaux/ and /Menu/, the account service at /MonAtelierTorravex.");
            app.MapPost("/Service.svc", (RequestDelegate)Soap);

            // The workshop account service: it can't be had, so every account is refused, whatever
            // is sent, with the code of the message the program shows.
            app.MapPost("/MonAtelierTorravex", async (HttpRequest request) =>
            {
                string account = request.HasFormContentType ? (await request.ReadFormAsync())["CompteClient"].ToString() : null;
                log.LogInformation("Workshop account '{Account}' refused", account);
                return "workshop-account-refused";
            });

            // The image site: material textures, and the configurator's piece and material pictures
            // (FileHelper downloads <ConfigurateurSemellesAddress>/Menu/<type>/Materiaux/<ref>.png).
            app.MapGet("/Materiaux/{reference}.png", (string reference) =>
                Png(cat.Materials.FirstOrDefault(m => Same(m.Ref, reference))?.Image));
            app.MapGet("/Menu/{pieceType}/Materiaux/{reference}.png", (string pieceType, string reference) =>
                Png(cat.Pieces.Where(p => Same(p.Type, pieceType)).SelectMany(p => p.ConfiguratorMaterials)
                    .Select(MaterialById).FirstOrDefault(m => m != null && Same(m.Ref, reference))?.Image));
            app.MapGet("/Menu/{pieceType}/Pieces/{code}.png", (string pieceType, string code) =>
                Png(cat.Pieces.FirstOrDefault(p => Same(p.Type, pieceType) && Same(p.Code, code))?.Image));

            app.Run();
        }

        static IResult Png(string file)
        {
            if (file == null || !File.Exists(Path.Combine(filesDir, file))) return Results.NotFound();
            return Results.Bytes(File.ReadAllBytes(Path.Combine(filesDir, file)), "image/png");
        }

        // ---------------------------------------------------------------- SOAP

        static async Task Soap(HttpContext ctx)
        {
            XElement env;
            // The body is read as XML whatever its Content-Type header says, where a WCF service
            // on BasicHttpsBinding answers a request that is not text/xml with HTTP 415 and no
            // SOAP envelope.
            try { env = (await XDocument.LoadAsync(ctx.Request.Body, LoadOptions.None, ctx.RequestAborted)).Root; }
            catch (XmlException ex) { await Send(ctx, Fault("Client", "The message is not XML: " + ex.Message)); return; }
            if (env == null || env.Name != S + "Envelope") { await Send(ctx, Fault("VersionMismatch", "A SOAP 1.1 envelope is expected.")); return; }
            XElement header = env.Element(S + "Header");
            XElement body = env.Element(S + "Body");

            // Only the WS-Security header is understood; any other header marked mustUnderstand
            // gets the SOAP MustUnderstand fault.
            foreach (XElement h in header?.Elements() ?? Enumerable.Empty<XElement>())
            {
                string mu = (string)h.Attribute(S + "mustUnderstand");
                if ((mu == "1" || mu == "true") && h.Name != O + "Security")
                {
                    await Send(ctx, Fault("MustUnderstand", $"The header '{h.Name.LocalName}' of namespace '{h.Name.NamespaceName}' was not understood."));
                    return;
                }
            }

            // Stand-in for the sign-in: a UsernameToken must be there, but any user name and
            // password is accepted.
            XElement user = header?.Element(O + "Security")?.Element(O + "UsernameToken")?.Element(O + "Username");
            // Only the Username element is looked for, so a Security header that carries no
            // Timestamp gets through here, while a WCF service on this binding, which includes a
            // timestamp by default, faults on such a message.
            if (user == null) { await Send(ctx, Fault("Client", "An error occurred when verifying security for the message: no UsernameToken.")); return; }

            string action = ctx.Request.Headers["SOAPAction"].ToString().Trim().Trim('"');
            XElement call = body?.Elements().FirstOrDefault();
            string op = action.StartsWith(ActionPrefix, StringComparison.Ordinal) ? action.Substring(ActionPrefix.Length) : null;
            if (op == null || call == null || call.Name != T + op)
            {
                await Send(ctx, Fault("Client", $"The message with Action '{action}' cannot be processed by this service."));
                return;
            }

            try
            {
                object result = Dispatch(ctx, op, call);
                log.LogInformation("{Operation}({Arguments}) answered for user {User}", op,
                    string.Join(", ", call.Elements().Select(e => e.Name.LocalName + "=" + (IsNil(e) ? "null" : e.Value))), user.Value);
                await Send(ctx, new XElement(T + (op + "Response"), new XElement(T + (op + "Result"), Content(result))));
            }
            catch (SoapFault f) { await Send(ctx, Fault("Client", f.Message)); }
        }

        /// <summary>Each operation of IService, computed from the catalogue.</summary>
        static object Dispatch(HttpContext ctx, string op, XElement call)
        {
            switch (op)
            {
                case "GetPieceSizes":
                    return cat.Pieces.OrderBy(p => p.Code, StringComparer.Ordinal)
                        .SelectMany(p => p.Sizes.OrderBy(s => s).Select(s => Contract("PieceSize", ("Size_PieceCode", p.Code), ("Size_Size", s)))).ToList();
                case "GetMaterialsOfPieceBythickness":
                {
                    // Thickness 0 is what PieceSelector asks when no thickness was chosen: every
                    // material of the piece then.
                    int pieceID = Int(call, "pieceID");
                    decimal th = Dec(call, "thickness");
                    Piece piece = cat.Pieces.FirstOrDefault(p => p.Id == pieceID);
                    return (piece?.Materials ?? new List<int>()).Select(MaterialById)
                        .Where(m => m != null && (th == 0 || m.Thicknesses.Contains(th))).Select(m => MaterialResult(ctx, m)).ToList();
                }
                case "GetMaterialsThicknessesForBases":
                {
                    int template = Int(call, "macTemplateID");
                    return cat.Materials.Where(m => m.BaseTemplates.Contains(template)).SelectMany(m => m.Thicknesses).Distinct().OrderBy(t => t).ToList();
                }
                case "GetMaterialsThicknessesForRecover":
                    return cat.Materials.Where(m => m.Recover).SelectMany(m => m.Thicknesses).Distinct().OrderBy(t => t).ToList();
                case "GetMaterialsOfBaseByThickness":
                {
                    int template = Int(call, "macTemplateID");
                    decimal th = Dec(call, "thickness");
                    return cat.Materials.Where(m => m.BaseTemplates.Contains(template) && m.Thicknesses.Contains(th)).Select(m => MaterialResult(ctx, m)).ToList();
                }
                case "GetMaterialsOfRecoverByThickness":
                {
                    decimal th = Dec(call, "thickness");
                    return cat.Materials.Where(m => m.Recover && m.Thicknesses.Contains(th)).Select(m => MaterialResult(ctx, m)).ToList();
                }
                case "GetThermoPiecesFromCS":
                {
                    // type is a tab's piece type, or "all".
                    string type = Str(call, "type");
                    int model = Int(call, "thermoModelID");
                    List<int> ids = cat.ThermoModels.FirstOrDefault(m => m.Id == model)?.Pieces ?? new List<int>();
                    return cat.Pieces.Where(p => ids.Contains(p.Id) && (Same(type, "all") || Same(p.Type, type)))
                        .Select(p => Contract("CSPiece", ("Display", p.Display), ("FileName", Site(ctx) + "/Menu/" + p.Type + "/Pieces/" + p.Code + ".png"),
                            ("ID", p.Id), ("PieceType", p.Type))).ToList();
                }
                case "GetConfigurateurSemelleMaterials":
                {
                    // One CSMaterialVM holding the piece's configurator materials (Materials) and
                    // every thickness they come in (Thicknesses).
                    string type = Str(call, "pieceType");
                    int? id = NullableInt(call, "pieceID");
                    Piece piece = cat.Pieces.FirstOrDefault(p => p.Id == id && (string.IsNullOrEmpty(type) || Same(p.Type, type)));
                    List<Material> mats = (piece?.ConfiguratorMaterials ?? new List<int>()).Select(MaterialById).Where(m => m != null).ToList();
                    return Contract("CSMaterialVM", ("Hardness", null), ("ID", id ?? 0), ("ImageName", null),
                        ("Materials", mats.Select(m => Contract("CSMaterialVM", ("Hardness", m.Hardness), ("ID", m.Id),
                            ("ImageName", Site(ctx) + "/Menu/" + piece.Type + "/Materiaux/" + m.Ref + ".png"), ("Materials", null),
                            ("Name", m.Name), ("Ref", m.Ref), ("Thicknesses", m.Thicknesses))).ToList()),
                        ("Name", piece?.Display), ("Ref", piece?.Code), ("Thicknesses", mats.SelectMany(m => m.Thicknesses).Distinct().OrderBy(t => t).ToList()));
                }
                case "DownloadCorrection":
                    return Download(cat.Corrections, Str(call, "fileName"), "correction");
                case "DownloadMillingCorrection":
                    return Download(cat.MillingCorrections, Str(call, "fileName"), "milling correction");
                case "DownloadClassicMillingCorrection":
                    return Download(cat.ClassicMillingCorrections, Str(call, "fileName"), "classic milling correction");
                case "DownloadMaterial":
                {
                    int id = Int(call, "materialID");
                    return ReadFile(cat.Materials.FirstOrDefault(m => m.Id == id)?.Image, "material " + id);
                }
                case "DownloadMillingBlock":
                {
                    int id = Int(call, "id");
                    return ReadFile(cat.MillingBlocks.FirstOrDefault(b => b.Id == id)?.Image, "milling block " + id);
                }
                default:
                    throw new SoapFault($"The operation '{op}' is not one of the service's.");
            }
        }

        static XElement MaterialResult(HttpContext ctx, Material m) =>
            Contract("MaterialResult", ("Hardness", m.Hardness), ("ImagePath", Site(ctx) + "/Materiaux/" + m.Ref + ".png"),
                ("MaterialID", m.Id), ("MaterialName", m.Name), ("MaterialRef", m.Ref), ("Thicknesses", m.Thicknesses.Select(t => (decimal?)t).ToList()));

        static Material MaterialById(int id) => cat.Materials.FirstOrDefault(m => m.Id == id);

        static byte[] Download(Dictionary<string, string> names, string name, string what)
        {
            string file = names.FirstOrDefault(kv => Same(kv.Key, name)).Value;
            return ReadFile(file, what + " '" + name + "'");
        }

        static byte[] ReadFile(string file, string what)
        {
            if (file == null || !File.Exists(Path.Combine(filesDir, file))) throw new SoapFault($"The service has no {what}.");
            return File.ReadAllBytes(Path.Combine(filesDir, file));
        }

        /// <summary>
        /// The http address of this server (from --urls), for the absolute picture URIs; the
        /// request's own address when it listens on none.
        /// </summary>
        static string Site(HttpContext ctx)
        {
            if (imageSite == null)
            {
                string http = ctx.RequestServices.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()?.Addresses
                    .FirstOrDefault(a => a.StartsWith("http://", StringComparison.OrdinalIgnoreCase));
                if (http == null) return ctx.Request.Scheme + "://" + ctx.Request.Host;
                foreach (string any in new[] { "://*:", "://+:", "://[::]:", "://0.0.0.0:" }) http = http.Replace(any, "://localhost:");
                imageSite = http.TrimEnd('/');
            }
            return imageSite;
        }

        // ------------------------------------------------ arguments and DataContractSerializer XML

        static XElement Arg(XElement call, string name) => call.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        static bool IsNil(XElement e) => (string)e.Attribute(I + "nil") == "true";
        static string Str(XElement call, string name) { XElement e = Arg(call, name); return e == null || IsNil(e) ? null : e.Value; }
        static string Required(XElement call, string name) => Str(call, name) ?? throw new SoapFault($"The argument '{name}' is missing.");
        static int Int(XElement call, string name) => Parse(name, () => XmlConvert.ToInt32(Required(call, name)));
        static decimal Dec(XElement call, string name) => Parse(name, () => XmlConvert.ToDecimal(Required(call, name)));
        static int? NullableInt(XElement call, string name) => Str(call, name) == null ? null : Int(call, name);
        static TV Parse<TV>(string name, Func<TV> parse)
        {
            try { return parse(); }
            catch (FormatException) { throw new SoapFault($"The argument '{name}' is not well formed."); }
            catch (OverflowException) { throw new SoapFault($"The argument '{name}' is out of range."); }
        }

        /// <summary>A data contract: its members in the DataContractSerializer's (ordinal) order.</summary>
        static XElement Contract(string name, params (string Name, object Value)[] members) =>
            new XElement(A + name, members.OrderBy(m => m.Name, StringComparer.Ordinal).Select(m => new XElement(A + m.Name, Content(m.Value))));

        /// <summary>What goes inside a member or result element for a value of the client's types.</summary>
        static object Content(object value)
        {
            switch (value)
            {
                case null: return new XAttribute(I + "nil", "true");
                case string s: return s;
                case byte[] bytes: return Convert.ToBase64String(bytes);
                case decimal d: return XmlConvert.ToString(d);
                case int n: return XmlConvert.ToString(n);
                case XElement contract: return contract.Elements();  // a single contract as the result
                case IEnumerable<decimal> ds: return ds.Select(d => new XElement(Arr + "decimal", XmlConvert.ToString(d)));
                case IEnumerable<decimal?> ns: return ns.Select(d => new XElement(Sys + "decimal", Content(d)));
                case IEnumerable<XElement> items: return items;      // an array of contracts
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        static XElement Fault(string code, string text) =>
            new XElement(S + "Fault", new XElement("faultcode", "s:" + code),
                new XElement("faultstring", new XAttribute(XNamespace.Xml + "lang", "en-US"), text));

        /// <summary>
        /// Writes the reply envelope. The WCF client (TransportWithMessageCredential) expects a
        /// WS-Security header with a timestamp in every reply.
        /// </summary>
        static async Task Send(HttpContext ctx, XElement bodyContent)
        {
            DateTime now = DateTime.UtcNow;
            var envelope = new XElement(S + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "u", U),
                new XElement(S + "Header",
                    new XElement(O + "Security", new XAttribute(S + "mustUnderstand", "1"), new XAttribute(XNamespace.Xmlns + "o", O),
                        new XElement(U + "Timestamp", new XAttribute(U + "Id", "_0"),
                            new XElement(U + "Created", now.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture)),
                            new XElement(U + "Expires", now.AddMinutes(5).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture))))),
                new XElement(S + "Body", new XAttribute(XNamespace.Xmlns + "a", A), new XAttribute(XNamespace.Xmlns + "i", I),
                    new XAttribute(XNamespace.Xmlns + "b", Arr), new XAttribute(XNamespace.Xmlns + "c", Sys), bodyContent));
            var buffer = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true }))
                envelope.WriteTo(w);
            ctx.Response.StatusCode = bodyContent.Name == S + "Fault" ? 500 : 200;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength = buffer.Length;
            await ctx.Response.Body.WriteAsync(buffer.ToArray(), ctx.RequestAborted);
        }

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        sealed class SoapFault : Exception { public SoapFault(string message) : base(message) { } }
    }

    // ---------------------------------------------------------------- catalogue.json

    public sealed class Catalogue
    {
        public List<Material> Materials { get; set; }
        public List<Piece> Pieces { get; set; }
        public List<ThermoModel> ThermoModels { get; set; }
        public List<MillingBlock> MillingBlocks { get; set; }
        public Dictionary<string, string> Corrections { get; set; }
        public Dictionary<string, string> MillingCorrections { get; set; }
        public Dictionary<string, string> ClassicMillingCorrections { get; set; }
    }

    public sealed class Material
    {
        public int Id { get; set; }
        public string Ref { get; set; }
        public string Name { get; set; }
        public string Hardness { get; set; }
        public string Image { get; set; }
        public List<decimal> Thicknesses { get; set; }
        public List<int> BaseTemplates { get; set; }
        public bool Recover { get; set; }
    }

    public sealed class Piece
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string Code { get; set; }
        public string Display { get; set; }
        public string Image { get; set; }
        public List<int> Sizes { get; set; }
        public List<int> Materials { get; set; }
        public List<int> ConfiguratorMaterials { get; set; }
    }

    public sealed class ThermoModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<int> Pieces { get; set; }
    }

    public sealed class MillingBlock
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
    }
}
