#!/usr/bin/env python3
"""Stand-in for the lottery results websites that Update.dll reads; not the real sites.

An HTTP proxy on 127.0.0.1: it answers plain requests for http:// addresses, and CONNECT tunnels
with TLS for https:// ones, by rendering each page itself, laid out as the lottery class that asks
for it parses it, from the draws file named by LOTTERY_DRAWS, read again on every request. One draw
a line: <game> <yyyy-MM-dd> <HH:mm> <main numbers, comma-separated> [<bonus numbers, comma-separated>]

Usage: sites.py <certificate.pem> <key.pem>; it prints the port that it listens on.
"""
import collections
import datetime
import http.server
import os
import ssl
import sys
import urllib.parse

Draw = collections.namedtuple("Draw", "when main bonus")
POLISH_MONTHS = "sty lut mar kwi maj cze lip sie wrz paz lis gru".split()


def draws(game):
    """The draws of one game in the draws file, oldest first."""
    found = []
    if os.path.exists(os.environ["LOTTERY_DRAWS"]):
        with open(os.environ["LOTTERY_DRAWS"], encoding="utf-8") as f:
            for fields in (line.split() for line in f):
                if len(fields) >= 4 and fields[0] == game:
                    when = datetime.datetime.strptime(fields[1] + " " + fields[2], "%Y-%m-%d %H:%M")
                    bonus = fields[4].split(",") if len(fields) > 4 else []
                    found.append(Draw(when, [int(n) for n in fields[3].split(",")], [int(n) for n in bonus]))
    return sorted(found)


def on(game, day):
    return [d for d in draws(game) if d.when.date() == day]


def items(numbers):
    return "".join("<li>%d" % n for n in numbers)


def lotto_centrum(game, form):
    """Month pages, asked for by POST: Lotto with Lotto Plus, Ekstra Pensja and Eurojackpot."""
    def month(g):
        return [d for d in draws(g) if d.when.strftime("%Y-%m") == form["rokmiesiac"][0]]
    if game == "lotto":
        days = sorted(set(d.when.date() for d in month("lotto") + month("lotto-plus")))
        return "".join('<div onclick="wyniki_lotto(%s)">%s</div>\n' % (day.strftime("%d.%m.%Y"), "".join(
            "<h3>%s</h3><ul>%s</ul>" % (title, items(d.main)) for title, g in (("Lotto", "lotto"), ("Lotto Plus", "lotto-plus"))
            for d in on(g, day))) for day in days)
    if game == "ekstra_pensja":
        return "".join('<div onclick="wyniki_ekstrapensja(%s)"><h3>Ekstra Pensja</h3><ul>%s</ul></div>\n'
                       % (d.when.strftime("%d.%m.%Y"), items(d.main + d.bonus)) for d in month(game))
    return '<TABLE border="0"><tr><th>Losowanie</th></tr></TABLE>\n' + "".join(
        '<p>Eurojackpot %s</p><ul class="ball">%s%s</ul>\n' % (d.when.strftime("%d.%m.%Y"), "".join("<li> %d</li>" % n for n in d.main),
                                                                 "".join('<li class="small"> %d</li>' % n for n in d.bonus)) for d in month(game))


def wynikilotto(game, day):
    """Day pages of Multi Multi (every draw of the day) and Mini Lotto."""
    day, month, year = day.split("-")
    day = datetime.date(int(year), POLISH_MONTHS.index(month) + 1, int(day))
    if game == "mini-lotto":
        return "".join("<p>Wylosowane numery: <ul>%s</ul></p>\n" % items(d.main) for d in on(game, day))
    return "<h2>%s</h2>\n" % day.strftime("%d.%m.%Y") + "".join("<b>%s</b><ul>%s<li><b>%d</b></ul>\n" % (
        d.when.strftime("%H:%M"), items(d.main), d.bonus[0]) for d in on(game, day))


def lotteryextreme(form):
    """A month of Gosloto 6/45, asked for by POST, its draws on one line."""
    month = [d for d in draws("gosloto_6x45") if (d.when.month, d.when.year) == (int(form["data_m"][0]), int(form["data_r"][0]))]
    if not month:
        return "<p>No draws</p>\n"
    return "<table>" + "".join("<tr class='lotterygame2'><td>%s</td><td class='results2'>%s</td></tr>" % (
        d.when.strftime("%d.%m.%Y %H:%M"), "".join("<td>%d" % n for n in d.main)) for d in month) + "</table><table style='width:100%'></table>\n"


def norsk_tipping(query):
    """One Keno draw, by its draw number: day 2080 is 2013-07-15."""
    day = datetime.date(2013, 7, 15) + datetime.timedelta(days=int(query["drawID"][0]) - 2080)
    return "".join('<div class="wynik">%s%s</div></div>\n' % (d.when.strftime("%d-%m-%y"), "</div>".join(
        '<div class="liczba">%d' % n for n in d.main)) for d in on("keno", day))


def lottolore(page):
    """A month of Quebec Banco: pqbanco.html is this month, pqbnMMyy.html another one."""
    month = datetime.date.today().strftime("%m%y") if page == "pqbanco.html" else page[4:8]
    return '<table border="1"><tr align="center"><th>Date</th><th>Numbers</th></tr>\n' + "".join(
        '<tr align="center"><td>%s</td><td><b>%s</b></td></tr>\n' % (d.when.strftime("%-d %b %y"), " ".join(map(str, d.main)))
        for d in draws("banco") if d.when.strftime("%m%y") == month) + "</table>\n"


def africanlottery(day):
    """A day of South African Pick 3."""
    day = datetime.datetime.strptime(day, "%d-%b-%Y").date()
    return "".join("%s<br>\n" % "".join('<span class="pickball">%d</span>' % n for n in d.main) for d in on("pick-3", day))


def illinoislottery(query):
    """A day of Illinois Pick 3 or Pick 4 (gamebutton P3 or P4): the midday draw at 12:00."""
    game = query["gamebutton"][0]
    day = datetime.date(int(query["startYear"][0]), int(query["startMonth"][0]), int(query["startDate"][0]))
    return "".join('<b>%s Pick %s</b>\n<font color="#000000">%s<br>\n</font>\n' % (
        "Midday" if d.when.hour == 12 else "Evening", game[1], "-".join(map(str, d.main))) for d in on(game, day))


def state_nj():
    """Every draw of New Jersey Cash 5."""
    return "<table>\n" + "".join('<tr><td>%s</td><td align="center">%s</td></tr>\n' % (
        d.when.strftime("%m/%d/%Y"), " ".join(map(str, d.main))) for d in draws("cash5")) + "</table>\n"


def lottonumbers(game, year):
    """A year of one game's results, newest first: each row's date, main balls and bonus balls."""
    def day(when):
        suffix = "th" if when.day in (11, 12, 13) else {1: "st", 2: "nd", 3: "rd"}.get(when.day % 10, "th")
        return when.strftime("%A ") + str(when.day) + suffix + when.strftime(" %B %Y")
    return "<table><thead><tr><th>Draw Date</th><th>Winning Numbers</th></tr></thead>\n<tbody>\n" + "".join(
        '<tr><td class="noBefore colour"><a class="date-row">%s</a></td><td><ul class="balls">%s%s</ul></td></tr>\n' % (
            day(d.when), "".join('<li class="ball main">%d</li>' % n for n in d.main),
            "".join('<li class="ball bonus-ball">%d</li>' % n for n in d.bonus))
        for d in reversed(draws(game)) if d.when.year == int(year)) + "</tbody></table>\n"


def thelotter(query):
    """The draw list of a lottery (game: its id), or the result page of one of its draws, numbered
    from 1001 on, oldest first: its main balls, the first bonus, then the second one."""
    listed = draws(query["id"][0])
    if "DrawNumber" not in query:
        return "<select name=\"DrawNumber\">\n" + "".join('<option value="%d">%d %s</option>\n' % (
            1001 + i, d.when.day, d.when.strftime("%b  %Y")) for i, d in enumerate(listed)) + "</select>\n"
    d = listed[int(query["DrawNumber"][0]) - 1001]
    return "<div>%s%s</div>\n" % ("".join('<span class="winningYellow1">%d</span>' % n for n in d.main), "".join(
        ('<span class="winningBlue1">%d</span>', '<td nowrap="">%d</td>')[i] % n for i, n in enumerate(d.bonus[:2])))


def render(host, path, query, form):
    parts = path.split("/")
    if host == "lotto-centrum.com" and parts[2:] == ["wyniki"]:
        return lotto_centrum(parts[1], form)
    if host == "www.wynikilotto.net.pl" and parts[2] == "wyniki":
        return wynikilotto(parts[1], parts[3])
    if host == "www.lotteryextreme.com" and path == "/russia/gosloto_6x45-results":
        return lotteryextreme(form)
    if host == "www.norsk-tipping.no" and path == "/api-keno/getResultInfo.json":
        return norsk_tipping(query)
    if host == "www.lottolore.com" and path.startswith("/pqb"):
        return lottolore(parts[1])
    if host == "www.africanlottery.net" and parts[1:3] == ["pick-3", "results"]:
        return africanlottery(parts[3])
    if host == "www.illinoislottery.com" and path == "/subsections/NumDisplay.asp":
        return illinoislottery(query)
    if host == "www.state.nj.us" and path == "/lottery/games/1-4_jersey_cash5.shtml":
        return state_nj()
    if host == "uk.lottonumbers.com" and parts[2] == "results":
        return lottonumbers(parts[1], parts[3])
    if host == "www.thelotter.com" and path == "/LotteryResults.aspx":
        return thelotter(query)
    return None


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    origin = ""

    def log_message(self, format, *args):
        pass

    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.connection = TLS.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb")
        self.origin = "https://" + self.path.split(":")[0]

    def do_GET(self):
        self.answer("")

    def do_POST(self):
        self.answer(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8"))

    def answer(self, body):
        address = urllib.parse.urlsplit(self.origin + self.path)
        page = render(address.hostname, address.path, urllib.parse.parse_qs(address.query), urllib.parse.parse_qs(body))
        data = ("<html><body>\n%s</body></html>\n" % page if page is not None else "Not Found").encode("utf-8")
        self.send_response(200 if page is not None else 404)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


TLS = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
TLS.load_cert_chain(sys.argv[1], sys.argv[2])
server = http.server.ThreadingHTTPServer(("127.0.0.1", 0), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
