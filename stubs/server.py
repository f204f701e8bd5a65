#!/usr/bin/env python3
"""Stand-in for the laboratory's server that WindowsFormsApp8 talks to (ApiSql and the template downloads).

    python3 stubs/server.py [port] [database file]

It keeps the tables otbor (plots), beta and gamma in SQLite. POST /api/<method> takes a form body whose bd
names the table; every value goes into SQL as a parameter. GET /updater/шаблоны/<name> answers the file of
that name from stubs/шаблоны/. A new database gets the schema and one example row in each table.
"""
import json
import os
import sqlite3
import sys
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

COLUMNS = {"otbor": 31, "beta": 22, "gamma": 25}
TEMPLATES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "шаблоны")
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
DATABASE = sys.argv[2] if len(sys.argv) > 2 else "laboratory.db"

EXAMPLES = {
    "otbor": ["У-1", "52.61", "31.12", "10", "Гомельская", "Ветковское", "Неглюбское", "12", "5", "15.2", "1.1",
              "Расчёт", "0.45", "0.40", "Дерново-подзолистая", "Сосняк мшистый", "Сосна", "250", "A2", "I", "10С",
              "60", "22", "26", "0.8", "Нет", "Крушина", "Мох", "2024.06.11", "Лаборатория", "Иванов"],
    "beta": ["b0001.spe", "Б-1", "У-1", "Почва", "0-5 см", "", "", "2024.06.11", "Kuveta", "12.5", "3600",
             "УМФ-2000", "Петров", "120", "10", "5", "400", "15", "30", "<МДА", "<МДА", "<МДА"],
    "gamma": ["g0001.spe", "Г-1", "У-1", "Почва", "0-5 см", "", "", "2024.06.11", "Marinelli", "350.2", "3600",
              "Canberra", "Петров", "130", "8", "4", "420", "12", "25", "<МДА", "<МДА", "6", "30", "20", "9"],
}


def fields(table):
    return ["f%d" % k for k in range(1, COLUMNS[table] + 1)]


def connect():
    db = sqlite3.connect(DATABASE)
    db.row_factory = sqlite3.Row
    return db


def create():
    with connect() as db:
        for table, values in EXAMPLES.items():
            columns = ", ".join(f + " TEXT NOT NULL DEFAULT ''" for f in fields(table))
            db.execute("CREATE TABLE %s (id INTEGER PRIMARY KEY, %s)" % (table, columns))
            db.execute("INSERT INTO %s (%s) VALUES (%s)" % (table, ", ".join(fields(table)), ", ".join("?" * len(values))), values)


def table(form):
    if form.get("bd") not in COLUMNS:
        raise ValueError("bd must name otbor, beta or gamma")
    return form["bd"]


def given(form, name):
    """The table's columns that the form names, in table order."""
    return [f for f in fields(name) if f in form]


def rows(db, sql, values=()):
    return [dict(row) for row in db.execute(sql, values)]


def allBaza(db, form):
    return rows(db, "SELECT * FROM %s ORDER BY id" % table(form))


def checkRows(db, form):
    name = table(form)
    return [{"result": db.execute("SELECT COUNT(*) FROM %s WHERE f1 = ?" % name, (form.get("f1", ""),)).fetchone()[0]}]


def insertRows(db, form):
    name = table(form)
    columns = given(form, name)
    db.execute("INSERT INTO %s (%s) VALUES (%s)" % (name, ", ".join(columns), ", ".join("?" * len(columns))),
               [form[f] for f in columns])
    return "inserted"


def updateRows(db, form):
    name = table(form)
    columns = given(form, name)
    db.execute("UPDATE %s SET %s WHERE id = ?" % (name, ", ".join(f + " = ?" for f in columns)),
               [form[f] for f in columns] + [form["id"]])
    return "updated"


def deleteRows(db, form):
    db.execute("DELETE FROM %s WHERE id = ?" % table(form), (form["id"],))
    return "deleted"


def doubleCheck(db, form):
    name = table(form)
    return rows(db, "SELECT * FROM %s WHERE f1 IN (SELECT f1 FROM %s GROUP BY f1 HAVING COUNT(*) > 1) ORDER BY f1, id"
                % (name, name))


def objExcel(db, form):
    plots = db.execute("SELECT * FROM otbor WHERE f1 = ? ORDER BY id", (form.get("f1", ""),))
    return [{"field%d" % k: plot["f%d" % k] for k in range(1, 15)} for plot in plots]


METHODS = {m.__name__: m for m in (allBaza, checkRows, insertRows, updateRows, deleteRows, doubleCheck, objExcel)}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        method = METHODS.get(urllib.parse.unquote(self.path).rsplit("/api/", 1)[-1])
        if method is None:
            return self.answer(404, b"no such method", "text/plain; charset=utf-8")
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = dict(urllib.parse.parse_qsl(body, keep_blank_values=True))
        try:
            with connect() as db:
                result = method(db, form)
        except (ValueError, KeyError, sqlite3.Error) as error:
            return self.answer(400, str(error).encode("utf-8"), "text/plain; charset=utf-8")
        if isinstance(result, str):
            self.answer(200, result.encode("utf-8"), "text/plain; charset=utf-8")
        else:
            self.answer(200, json.dumps(result, ensure_ascii=False).encode("utf-8"), "application/json; charset=utf-8")

    def do_GET(self):
        path = urllib.parse.unquote(self.path)
        name = os.path.basename(path)
        if os.path.dirname(path) != "/updater/шаблоны" or not os.path.isfile(os.path.join(TEMPLATES, name)):
            return self.answer(404, b"no such template", "text/plain; charset=utf-8")
        with open(os.path.join(TEMPLATES, name), "rb") as template:
            self.answer(200, template.read(), "application/octet-stream")


if __name__ == "__main__":
    if not os.path.exists(DATABASE):
        create()
    print("serving on http://localhost:%d/ with %s" % (PORT, DATABASE), flush=True)
    ThreadingHTTPServer(("localhost", PORT), Handler).serve_forever()
