#!/usr/bin/env python3
"""Stand-in for the Google Maps web services, which cannot be reached from here.

The web application's Web.config names this server as its HTTP proxy (127.0.0.1:8086), so the requests
that the code sends to http://maps.googleapis.com/ arrive here. It answers:
  /maps/api/directions/xml?origin=..&destination=..  a route of one leg whose last step is its final
      LAST_STEP metres, each step and the leg with <distance><value>metres</value><text>N km</text>
      </distance>, or "N m" under a kilometre (the code halves the sum);
  /maps/api/geocode/xml?address=..                   the place's <location><lat/><lng/></location>.
A place is found by the first UK postcode district in it (SW1A 2AA -> SW1A -> SW1), from a small
table of district centres. The road distance is taken as the great-circle distance times ROAD_FACTOR.
An unknown place gets NOT_FOUND (directions) or ZERO_RESULTS (geocoding).

    python3 maps_standin.py [port]
"""
import math
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

# Centres of UK postcode districts (latitude, longitude).
DISTRICTS = {
    "SW1": (51.4975, -0.1357), "W1": (51.5145, -0.1445), "WC1": (51.5226, -0.1222),
    "EC1": (51.5246, -0.0990), "SE1": (51.4995, -0.0958), "E1": (51.5160, -0.0590),
    "N1": (51.5390, -0.0990), "NW1": (51.5320, -0.1450),
    "TW6": (51.4700, -0.4543),   # Heathrow Airport
    "LU2": (51.8800, -0.3760),   # London Luton Airport
    "RH6": (51.1537, -0.1821),   # Gatwick Airport
    "B1": (52.4797, -1.9027), "M1": (53.4794, -2.2453),
    "KW1": (58.4390, -3.0930),   # Wick
    "TR18": (50.1186, -5.5370),  # Penzance
}
ROAD_FACTOR = 1.2
LAST_STEP = 400
EARTH_RADIUS_KM = 6371.0


def locate(place):
    """The centre of the first known postcode district in the place, or None."""
    for token in place.split(",")[0].upper().split():
        for district in (token, token[:-1]):
            if district in DISTRICTS:
                return DISTRICTS[district]
    return None


def great_circle_km(a, b):
    lat1, lat2 = math.radians(a[0]), math.radians(b[0])
    h = math.sin((lat2 - lat1) / 2) ** 2 + math.cos(lat1) * math.cos(lat2) * math.sin(math.radians(b[1] - a[1]) / 2) ** 2
    return 2 * EARTH_RADIUS_KM * math.asin(math.sqrt(h))


def distance_xml(metres):
    text = "%d m" % metres if metres < 1000 else "%.1f km" % (metres / 1000.0)
    return "<distance><value>%d</value><text>%s</text></distance>" % (metres, text)


def directions(query):
    origin, destination = locate(query.get("origin", [""])[0]), locate(query.get("destination", [""])[0])
    if origin is None or destination is None:
        return "<DirectionsResponse><status>NOT_FOUND</status></DirectionsResponse>"
    metres = round(great_circle_km(origin, destination) * ROAD_FACTOR * 1000)
    last = min(metres, LAST_STEP)
    steps = [metres - last, last] if metres > last else [metres]
    return ("<DirectionsResponse><status>OK</status><route><leg>%s%s</leg></route></DirectionsResponse>"
            % ("".join("<step>%s</step>" % distance_xml(m) for m in steps), distance_xml(metres)))


def geocode(query):
    address = query.get("address", [""])[0]
    found = locate(address)
    if found is None:
        return "<GeocodeResponse><status>ZERO_RESULTS</status></GeocodeResponse>"
    return ("<GeocodeResponse><status>OK</status><result><formatted_address>%s</formatted_address><geometry>"
            "<location><lat>%.4f</lat><lng>%.4f</lng></location></geometry></result></GeocodeResponse>"
            % (escape(address), found[0], found[1]))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        if url.path.endswith("/directions/xml"):
            body = directions(query)
        elif url.path.endswith("/geocode/xml"):
            body = geocode(query)
        else:
            self.send_error(404)
            return
        data = ('<?xml version="1.0" encoding="UTF-8"?>\n' + body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/xml; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8086), Handler).serve_forever()
